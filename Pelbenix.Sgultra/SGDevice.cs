using System;
using System.IO.Ports;

namespace Pelbenix.Sgultra
{
    /// <summary>
    /// SG Ultra 및 Max Pro 섹션
    /// </summary>
    enum SGDevice
    {
        /// <summary>
        /// SG Ultra (Type 1)
        /// </summary>
        SGUltra, 
        /// <summary>
        /// Max Pro (Type 2)
        /// </summary>
        SGUltraMax
    }
}
