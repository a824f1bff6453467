/*
 * Runs FcsHelper over the nine-digit check string and expects the complemented register to be
 * 0x906E. It then checks that the frame followed by that FCS passes CheckFcs, and that a single
 * flipped data bit fails it.
 */
using System.Linq;
using System.Text;
using GalveRel;
using Xunit;

namespace PelvaFen.Tests
{
    public class IrSerialTests
    {
        [Fact]
        public void FrameCheckSequenceIsIrdaCrcAndChecksReceivedFrames()
        {
            byte[] frame = Encoding.ASCII.GetBytes("123456789");
            var fcs = new FcsHelper();
            fcs.InitFcs();
            fcs.CalcFcs(frame, frame.Length);
            ushort sent = (ushort)(fcs.Fcs ^ 0xffff);
            Assert.Equal(0x906E, sent);

            // received: the frame, then the complemented FCS low byte first, as WriteFrame sends it
            byte[] received = frame.Concat(new[] { (byte)(sent & 0xff), (byte)(sent >> 8) }).ToArray();
            fcs.InitFcs();
            fcs.CalcFcs(received, received.Length);
            Assert.True(fcs.CheckFcs());

            // Flips one bit in a data byte, which the check must catch.
            received[3] ^= 0x04;
            fcs.InitFcs();
            fcs.CalcFcs(received, received.Length);
            Assert.False(fcs.CheckFcs());
        }
    }
}
