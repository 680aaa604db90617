/*
 * Drives the form without showing it: fills the fields, adds a profile, sends it to localhost port
 * 9000, and expects a datagram back whose mode reads "2".
 */
using System.Net.Sockets;
using Xunit;

namespace lanleLin
{
    public class Form1Tests
    {
        [Fact]
        public void AddedProfileIsSentAndItsFrameListed()
        {
            var form = new Form1();
            form.host.Text = "localhost";
            form.port.Value = 9000;
            form.name.Text = "Desk";
            form.address.Value = 0x1F;
            form.setting.Value = 5;
            form.mode.Value = 2;
            form.add_Click(null, null);
            Assert.Equal("Addr 1F, Mode 2 - Desk", form.profiles.Items[0].ToString());
            // Nothing is selected yet, so this call returns without sending, and only the next
            // call sends.
            form.send_Click(null, null);
            form.profiles.SelectedIndex = 0;
            form.send_Click(null, null);
            // Poll takes microseconds, so this waits up to five seconds.
            Assert.True(form.unit.Client.Poll(5000000, SelectMode.SelectRead));
            form.timer_Tick(null, null);
            Assert.Equal("2", ((Diagnostic)form.frames.Items[0]).getMode());
        }
    }
}
