/*
 * Collects LED profiles from the input controls into a list. Send packs the selected profile into
 * a four-byte UDP datagram addressed to the host and port fields. A timer moves every datagram
 * waiting on the same socket into the frames list, so only replies sent back to that socket's port
 * are listed.
 */
using System;
using System.Net.Sockets;
using System.Windows.Forms;

namespace lanleLin
{
    // Settings window: sends the selected LED profile to the unit by UDP as the frame
    // { mode, setting, address, modesetting } and lists the frames that come back.
    class Form1 : Form
    {
        internal TextBox host = new TextBox(), name = new TextBox();
        internal NumericUpDown port = new NumericUpDown { Maximum = 65535 };
        /// <summary>
        /// NumericUpDown keeps its default Maximum of 100 here and for the three controls below, so
        /// each value stays between 0 and 100 and fits in a byte.
        /// </summary>
        internal NumericUpDown address = new NumericUpDown { Hexadecimal = true };
        internal NumericUpDown setting = new NumericUpDown(), mode = new NumericUpDown(), modesetting = new NumericUpDown();
        internal ListBox profiles = new ListBox(), frames = new ListBox();
        /// <summary>
        /// Port 0 lets the OS choose a free local port, and the one socket both sends and receives.
        /// </summary>
        internal UdpClient unit = new UdpClient(0);

        public Form1()
        {
            var panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
            string[] labels = { "Host", "Port", "Name", "Address", "Setting", "Mode", "Mode setting" };
            Control[] inputs = { host, port, name, address, setting, mode, modesetting };
            // Labels and inputs are paired by index, so a new input needs its label at the same
            // position.
            for (int i = 0; i < inputs.Length; i++)
                panel.Controls.AddRange(new[] { new Label { Text = labels[i] }, inputs[i] });
            Button add = new Button { Text = "Add" }, send = new Button { Text = "Send" };
            add.Click += add_Click;
            send.Click += send_Click;
            // The default Interval is 100 ms, and Tick runs on the UI thread.
            new Timer { Enabled = true }.Tick += timer_Tick;
            panel.Controls.AddRange(new Control[] { add, profiles, send, frames });
            Controls.Add(panel);
            Width = 480;
        }

        internal void add_Click(object sender, EventArgs e)
        {
            profiles.Items.Add(new LED(name.Text, (int)address.Value, (int)setting.Value, (int)mode.Value, (int)modesetting.Value));
        }

        internal void send_Click(object sender, EventArgs e)
        {
            LED led = profiles.SelectedItem as LED;
            if (led == null)
                return;
            // Each cast keeps the low byte, so address 0x1F is sent as 31.
            byte[] frame = { (byte)led.mode, (byte)led.setting, (byte)led.address, (byte)led.modesetting };
            unit.Send(frame, frame.Length, host.Text, (int)port.Value);
        }

        internal void timer_Tick(object sender, EventArgs e)
        {
            System.Net.IPEndPoint from = null;
            // Reading only while Available is positive keeps Receive from blocking the UI thread.
            while (unit.Available > 0)
                frames.Items.Add(new Diagnostic(unit.Receive(ref from), DateTime.Now));
        }
    }
}
