/*
 * Calls three cdecl entry points in the native AdFitSDKDLL: load and unload a rich pop for an ad
 * unit id, and set the server environment by number. Instances keep development and production
 * unit ids, the chosen id, an environment id and an initialized flag.
 */
using System.Runtime.InteropServices;
using BizTalk.Main.ViewModel;
using log4net;

namespace BizTalk.Helper
{
  internal class AdFit
  {
    /// <summary>
    /// With no CharSet given, DllImport marshals the string as ANSI.
    /// </summary>
    [DllImport("AdFitSDKDLL", CallingConvention = CallingConvention.Cdecl)]
    public static extern void LoadRichPop(string adUnitId);
    
    [DllImport("AdFitSDKDLL", CallingConvention = CallingConvention.Cdecl)]
    public static extern void UnLoadRichPop(string adUnitId);
    
    [DllImport("AdFitSDKDLL", CallingConvention = CallingConvention.Cdecl)]
    public static extern void SetServerEnv(int env);

    private readonly string _dev_AdUnitID;
    private readonly string _prod_AdUnitID;
    private static readonly ILog _log;
    private int _envId;
    private readonly string _adUnitID;
    private bool _isInitialized;
  }
}
