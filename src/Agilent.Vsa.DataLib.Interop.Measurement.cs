/*
 * Declares the numeric codes a measurement engine uses for message priorities, operation status
 * bits, logical channel operations and demodulation modes, plus two COM class wrappers. Creating
 * either wrapper with new makes the runtime create the COM object with the attached Guid. The
 * runtime then routes every extern call on the wrapper to that object.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SyreTec
{

  /// <summary>
  /// Values sit in bands 10–20, 110–150, 210–260, 310–330 and 410, each step 10 apart.
  /// </summary>
  public enum VsaMsgPriority
  {
    vsaPriAmbient = 10,
    vsaPriAmbientSpecial = 20,
    vsaPriRtMeas = 110,
    vsaPriAvg = 120,
    vsaPriRtAvg = 130,
    vsaPriRtBehind = 140,
    vsaPriSigTrk = 150,
    vsaPriWaitAcq = 210,
    vsaPriWaitTrig = 220,
    vsaPriWaitPreTrig = 230,
    vsaPriWaitArm = 240,
    vsaPriWaitSettle = 250,
    vsaPriWaitRefLock = 260,
    vsaPriPaused = 310,
    vsaPriPausedSpecial = 320,
    vsaPriStepMsg = 330,
    vsaPriCompute = 410,
  }

  /// <summary>
  /// Apart from Clear and All, each member is a single bit, so members combine with bitwise OR.
  /// Without a Flags attribute, ToString shows a combined value as a plain number.
  /// </summary>
  public enum VsaOpStatus
  {
    vsaOpStatClear = 0,
    vsaOpStatMeasDone = 0x00000001,
    vsaOpStatCalibrating = 0x00000002,
    vsaOpStatAcquiring = 0x00000004,
    vsaOpStatSettling = 0x00000008,
    vsaOpStatWaitPreTrig = 0x00000010,
    vsaOpStatWaitTrig = 0x00000020,
    vsaOpStatReadingData = 0x00000040,
    vsaOpStatRecording = 0x00000080,
    /// <summary>
    /// WaitRefLock is bit 19 but appears out of order. Bits 0x00400000 through 0x01000000 have no
    /// member.
    /// </summary>
    vsaOpStatWaitRefLock = 0x00080000,
    vsaOpStatAvgComp = 0x00000100,
    vsaOpStatSyncNotFound = 0x00000200,
    vsaOpStatPulseNotFound = 0x00000400,
    vsaOpStatWordNotFound = 0x00000800,
    vsaOpStatCalNeeded = 0x00001000,
    vsaOpStatCalWarmUp = 0x00002000,
    vsaOpStatExtRefLock = 0x00004000,
    vsaOpStatIntRefLock = 0x00008000,
    vsaOpStatGapData = 0x00010000,
    vsaOpStatEndData = 0x00020000,
    vsaOpStatTestFail = 0x00040000,
    vsaOpStatVisible = 0x00100000,
    vsaOpStatAdcOverload = 0x00200000,
    vsaOpStatRefreshGUI = 0x02000000,
    vsaOpStatPosMeasCount = 0x04000000,
    vsaOpStatAborting = 0x08000000,
    vsaOpStatMsg = 0x10000000,
    vsaOpStatStaleData = 0x20000000,
    vsaOpStatMeasuring = 0x40000000,
    /// <summary>
    /// This is 0x80000000, the sign bit, which C# must write as a negative number because the
    /// underlying type is int.
    /// </summary>
    vsaOpStatRanging = -2147483648,
    /// <summary>
    /// Minus one has all 32 bits set, so it also covers bits with no member.
    /// </summary>
    vsaOpStatAll = -1,
  }

  public enum VsaLogicalChannelOperation
  {
    vsaLogicalChannelOperationNone = 0,
    vsaLogicalChannelOperationIQ = 1,
  }

  public enum VsaDemodConfig
  {
    vsaDemodConfigOff = 0,
    vsaDemodConfigAnalog = 1,
    vsaDemodConfigDigital = 2,
    vsaDemodConfig3Gpp = 3,
    vsaDemodConfigCdma2000 = 4,
    vsaDemodConfigOFDM = 5,
    vsaDemodConfigDSSS = 6,
    vsaDemodConfigOneXEVDO = 7,
    vsaDemodConfigTDSCDMA = 8,
    vsaDemodConfigWMAN = 9,
    vsaDemodConfigSAM = 10,
    vsaDemodConfigOFDMA = 11,
    vsaDemodConfigTEDS = 12,
    vsaDemodConfigOFDM11n = 13,
    vsaDemodConfigMBOFDM = 14,
    vsaDemodConfigRFID = 15,
    vsaDemodConfigLTE = 16,
    vsaDemodConfigEDGE = 17,
  }

  /// <summary>
  /// FCanCreate marks the class as creatable. The runtime supplies the method bodies because they
  /// are extern InternalCall.
  /// </summary>
  [ComImport(), Guid("12A4489B-24CB-11D3-8968-080009EC5684")]
  [TypeLibType(TypeLibTypeFlags.FCanCreate)]
  [ClassInterface(ClassInterfaceType.None)]
  public class VsaMessageClass : IMeasMessage, VsaMessage
  {
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void Add([In] VsaMsgPriority pri, [In] int msgId, [In] int resInst);
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void Remove([In] VsaMsgPriority pri, [In] int msgId, [In] int resInst);
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern bool TopMsgChanged();
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void Reset();
  }

  /// <summary>
  /// The ComSourceInterfaces string is a null-separated list ending in a double null. It lets
  /// handlers on the _IMaskedEvents_Event interface receive the COM object's events.
  /// </summary>
  [ComImport(), Guid("AEACA41E-1DC6-11D3-8968-080009EC5684"), ComSourceInterfaces("SyreTec._IMaskedEvents\x0\x0")]
  [ClassInterface(ClassInterfaceType.None)]
  [TypeLibType(TypeLibTypeFlags.FCanCreate)]
  public class VsaEventMaskClass : IEventMask, VsaEventMask, _IMaskedEvents_Event, _IStatusSink
  {
    /// <summary>
    /// The [In] attribute marshals each int argument only from caller to COM object.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void newStatus([In] int newVal);
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void Initialize([In] int val);
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void AddNewStatus([In] int newVal);
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void FireNewStatus();
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern bool IsAddNewStatus([In] int newVal);
    public virtual extern event _IMaskedEvents_MaskedEventEventHandler MaskedEvent;
  }
}
