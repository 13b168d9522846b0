/*
 * Declares the servo model list and the contracts the program uses to talk to a drive. ServoTypes
 * pairs each model with display text and a visibility flag; ICommunication declares per-protocol
 * read and write calls plus a raw exchange; IAsyncCommunicationRegister exposes a state buffer;
 * IUsbDriver describes an openable, disposable USB link. Behaviour lives entirely in implementing
 * classes.
 */
using System;
using System.ComponentModel;

namespace GalvoNor
{                    
    /// <summary>
    /// Values number implicitly from zero in declaration order, so inserting or reordering members
    /// changes any stored numeric value. Description text can differ from the identifier: SDP_E2
    /// displays as SDP-E-P, and SDP_E displays as SDP-E. Browsable(false) hides a value from any
    /// ComponentModel consumer that honours the attribute.
    /// </summary>
    public enum ServoTypes
    {
        [Browsable(false)]  [Description("SDA")] SDA,
        [Browsable(false)]  [Description("SDB")] SDB,
        [Browsable(true)]   [Description("SDH")] SDH, 
        [Browsable(true)]   [Description("SDE")] SDE,
        [Browsable(true)]   [Description("SDP-E")] SDP_E,
        [Browsable(true)]   [Description("SDE-P")] SDE_P,
        [Browsable(false)]  [Description("SDP-A")] SDP_A, 
        [Browsable(true)]   [Description("SDC-A")] SDC_A,
        [Browsable(true)]  [Description("SDC-E")] SDC_E,
        [Browsable(true)]  [Description("SDP-E-P")] SDP_E2,
        [Browsable(true)]  [Description("SDC-C")] SDC_C,
        [Browsable(true)]  [Description("SDC-M")] SDC_M,
        [Browsable(true)]  [Description("SDC-F")] SDC_F, 
        [Browsable(false)] [Description("INOVANCE")] INOVANCE,
        [Browsable(false)] [Description("TAIDA_SAKOA")] TAIDA_SAKOA,
        [Browsable(false)] [Description("HCFA_WN")] HCFA_WN,
        [Browsable(false)] [Description("TAIDA_PANASONIC")] TAIDA_PANASONIC,
        [Browsable(false)] [Description("ELMO")] ELMO,
        [Browsable(false)] [Description("A2F_Communication")] A2F_Communication,
        [Browsable(false)] [Description("A2F_RS232")] A2F_RS232,
        [Browsable(false)] [Description("B2")] B2,
        [Browsable(false)] [Description("DDBladeServo")] DDBladeServo,
        [Browsable(false)] [Description("SdpMini")] SdpMini,
        [Browsable(false)] [Description("Gacsis")] Gacsis,
        [Browsable(false)] [Description("SDAH")] SDAH,
        [Browsable(false)] [Description("SDEH")] SDEH,
        [Browsable(false)] [Description("SDEP")] SDEP,
        [Browsable(false)] [Description("SDH1")] SDH1,
        [Browsable(false)] [Description("SDH2")] SDH2,
        [Browsable(false)] [Description("SDH_Communication_LS1")] SDH_Communication_LS1,
        [Browsable(false)] [Description("SDH_Communication_LS232")] SDH_Communication_LS232,
        [Browsable(false)] [Description("SDH_Communication_LS485")] SDH_Communication_LS485,
        [Browsable(false)] [Description("SDH_EtherCAT")] SDH_EtherCAT,
        [Browsable(false)] [Description("SDPH2")] SDPH2,
        [Browsable(false)] [Description("SHA3_SeriesP")] SHA3_SeriesP,
        [Browsable(false)] [Description("Type_B")] Type_B,
        [Browsable(false)] [Description("Type_D")] Type_D,
        [Browsable(false)] [Description("Type_E")] Type_E,
        [Browsable(false)] [Description("Type_SDP2")] Type_SDP2,
        [Browsable(false)] [Description("JetForSDP2")] JetForSDP2,
        [Browsable(false)] [Description("JetForRTEX")] JetForRTEX,
        [Browsable(false)] [Description("EthercatServo")] EthercatServo,
        [Browsable(false)] [Description("SDE2")] SDE2,
        [Browsable(false)] [Description("SDP2")] SDP2,
        [Browsable(false)] [Description("SDP3")] SDP3,
    }
    
    public interface ICommunication
    {
        string ServoType { get; }

        Type DataType { get; set; }

        /// <summary>
        /// Each call reports success as a bool and returns error text through errMsg. The buffer is
        /// passed by ref, so an implementation may hand back a different array from the one the
        /// caller passed in.
        /// </summary>
        bool ASCII_PCtoDSP(Int32 group, Int32 command, ref byte[] write_data, int offset, int count, out string errMsg);
        bool RTU_PCtoDSP(Int32 group, Int32 command, ref byte[] write_data, int offset, int count, out string errMsg);
        bool USB_PCToDSP(Int32 group, Int32 command, ref byte[] write_data, int offset, int count, out string errMsg);

        bool ASCII_DSPtoPC(Int32 group, Int32 command, ref byte[] saveBuf, int offset, int count, out string errMsg);
        bool RTU_DSPtoPC(Int32 group, Int32 command, ref byte[] saveBuf, int offset, int count, out string errMsg);
        bool USB_DSPtoPC(Int32 group, Int32 command, ref byte[] saveBuf, int offset, int count, out string errMsg);

        /// <summary>
        /// Unlike IUsbDriver.Transaction, response is passed by ref, so the implementation may
        /// allocate or replace the reply array itself.
        /// </summary>
        bool Transaction(byte[] request, ref byte[] response, out string errMsg);
    }

    public interface IAsyncCommunicationRegister
    {
        /// <summary>
        /// Neither member fixes a buffer length or says whether data is copied, so callers should
        /// not rely on either.
        /// </summary>
        byte[] ReadState();
        void UpdateState(byte[] saveBuf);
    }

    public interface IUsbDriver : IDisposable
    {
        int Station { get; set; }
        bool IsOpen { get; }
        bool IsAvailable { get; }
        bool ForcedClose { get; }
        Type DataType { get; set; }
        void Open();
        void Close();
        /// <summary>
        /// readData is not passed by ref, so any reply must go into the caller's array, which has
        /// to be allocated large enough beforehand.
        /// </summary>
        bool Transaction(byte[] writeData, byte[] readData, bool autoReTransaction);
        bool IsUSBDeviceRemoved();
        void ForceAvailable(bool isAvailable);
    }
}
