using System;

namespace GalveRel
{
    /// <summary>
    /// Frame check sequence of IrLAP over a serial line: CRC-16 (polynomial 0x8408, reflected),
    /// started at 0xFFFF and sent complemented, low byte first. Run over a frame with its FCS,
    /// a good frame leaves the residue 0xF0B8.
    /// </summary>
    public class FcsHelper
    {
        private const ushort INIT_FCS = 0xFFFF;
        private const ushort GOOD_FCS = 0xF0B8;
        private const ushort POLYNOMIAL = 0x8408;

        private ushort _fcs = INIT_FCS;

        public ushort Fcs
        {
            get { return _fcs; }
        }

        public void InitFcs()
        {
            _fcs = INIT_FCS;
        }

        public void CalcFcs(byte[] buf, int len)
        {
            for (int i = 0; i < len; i++) {
                _fcs ^= buf[i];
                for (int bit = 0; bit < 8; bit++) {
                    _fcs = (ushort)((_fcs & 1) != 0 ? (_fcs >> 1) ^ POLYNOMIAL : _fcs >> 1);
                }
            }
        }

        public bool CheckFcs()
        {
            return _fcs == GOOD_FCS;
        }
    }
}
