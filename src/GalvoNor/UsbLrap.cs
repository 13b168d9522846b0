namespace GalvoNor
{
    /// <summary>
    /// The drive's capture registers: the register groups of the requests (ProtocolCommand) and
    /// the commands within them (ProtocolDSPVariableAddr). Channel selection is group 9 and the
    /// user flags group 11; the stand-in drive (stubs/VirtualDrive) answers the same addresses.
    /// </summary>
    public static class UsbLrap
    {
        public enum ProtocolCommand
        {
            /// <summary>Group of the values the drive reports (the drive series at 0x51).</summary>
            DSP_To_PC = 2,
            /// <summary>Group of the capture settings (FFT's at 0x40-0x42).</summary>
            PC_To_DSP = 5,
        }

        public enum ProtocolDSPVariableAddr
        {
            /// <summary>Group 9: the capture's channel items, two per register.</summary>
            CH_DEF_A = 0x00,
            CH_DEF_B = 0x01,
            /// <summary>Group 11: user flag 2 (1 offers the current-gain tuning window).</summary>
            USER_FLAG_2 = 0x02,
            /// <summary>PC_To_DSP: trigger type, sample time, trigger value, start.</summary>
            TRIGGER_TYPE = 0x50,
            TRIGGER_SMPL = 0x51,
            TRIGGER_VALUE = 0x52,
            TRIGGER_SWITCH = 0x53,
            /// <summary>PC_To_DSP: the channel whose samples are read next.</summary>
            WAVE_SW = 0x54,
            /// <summary>DSP_To_PC: the drive series (1-based), the same register FFT reads.</summary>
            DRIVER_TYPE_T = 0x51,
            /// <summary>DSP_To_PC: 1 once the capture is complete.</summary>
            CH_DATACNT_T = 0x52,
            /// <summary>DSP_To_PC: first block of 14 samples (two registers each) of the channel.</summary>
            Mu_DATA_STR_T = 0x60,
        }
    }
}
