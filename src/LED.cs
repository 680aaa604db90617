namespace lanleLin
{
    class LED
    {
        // This class holds a given LED profile
        // This will hold names and address of the LED
        public string name { get; set; }
        public int address { get; set; }
        public int mode { get; set; }
        public int setting { get; set; }
        public int modesetting { get; set; }

        /// <summary>
        /// Arguments take setting before mode, unlike the property order, so callers must match
        /// this order.
        /// </summary>
        public LED(string name, int address, int setting, int mode, int modesetting)
        {
            // This creates the LED object with a certain name and address that are always
            // supposed to correspond to each other
            this.name = name;
            this.address = address;
            this.setting = setting;
            this.mode = mode;
            this.modesetting = modesetting;
        }
        public override string ToString()
        {
            // List text like "Addr 1F, Mode 2 - Desk" for address 31 and mode 2; a null name
            // throws.
            return "Addr " + address.ToString("X") + ", Mode " + mode.ToString("X") + " - " + name.ToString();
        }
    }
}
