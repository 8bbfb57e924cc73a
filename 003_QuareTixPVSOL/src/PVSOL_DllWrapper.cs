/*
 * Declares P/Invoke entry points into one native library, each passing text as ANSI StringBuilder
 * buffers and numbers as plain ints or doubles. The class keeps no managed state, so any setup or
 * call order the library needs is enforced in the native code, not here. Callers fill each builder
 * with input text and, where the native side writes text back, give the builder enough Capacity
 * before the call.
 */
using System.Runtime.InteropServices;
using System.Text;

namespace QuareTix.PVSOL
{
    /// <summary>
    /// Holds only static extern declarations, and each call goes straight to the matching native
    /// export with no wrapping, checking or caching.
    /// </summary>
    public class PVSOL_DllWrapper
    {
        #region Dll-impoprt

        /// <summary>
        /// Every import repeats this relative DLL path, the ANSI charset and StdCall, so moving the
        /// library means editing every attribute, and the convention must match how the native
        /// functions are exported. The trailing bool crosses as a four-byte Win32 BOOL by default.
        /// </summary>
        [DllImport(@".\DLL\Pvsoldll.dll", EntryPoint = "VerbraucherDialogAufrufen", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int VerbraucherDialogAufrufen(
            [In, Out, MarshalAs(UnmanagedType.LPStr)] StringBuilder xmlInputFile,
            [In, Out, MarshalAs(UnmanagedType.LPStr)] StringBuilder DirFolderALSAVEX,
            [In, Out, MarshalAs(UnmanagedType.LPStr)] StringBuilder DirFolderUSER,
            [In, Out, MarshalAs(UnmanagedType.LPStr)] StringBuilder MeteoFile,
            bool IsEinzelverbraucher
            );

        /// <summary>
        /// [In, Out] with LPStr makes the marshaler copy each builder's text in and copy back what
        /// the native code writes, within the builder's Capacity.
        /// </summary>
        [DllImport(@".\DLL\Pvsoldll.dll", EntryPoint = "LastgangDialogAufrufen", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int LastgangDialogAufrufen(
            [In, Out, MarshalAs(UnmanagedType.LPStr)] StringBuilder DirFolderALSAVEX,
            [In, Out, MarshalAs(UnmanagedType.LPStr)] StringBuilder DirFolderUSER
            );

        /// <summary>
        /// Has no return value, so the caller gets no status from this call.
        /// </summary>
        [DllImport(@".\DLL\Pvsoldll.dll", EntryPoint = "SetLanguage_NET", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern void SetLanguage_NET(
            [In, Out, MarshalAs(UnmanagedType.LPStr)] StringBuilder langID
            );

        /// <summary>
        /// The int result is passed to the caller unchanged; its meaning is defined by the native
        /// library.
        /// </summary>
        [DllImport(@".\DLL\Pvsoldll.dll", EntryPoint = "StartEconomyCalculation_NET", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int StartEconomyCalculation_NET(
            [In, Out, MarshalAs(UnmanagedType.LPStr)] StringBuilder xmlOeconomyFile,
            [In, Out, MarshalAs(UnmanagedType.LPStr)] StringBuilder xmlProjectFile);

        [DllImport(@".\DLL\Pvsoldll.dll", EntryPoint = "Export2dRoofAsBmp", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern void Export2dRoofAsBmp(
            [In, Out, MarshalAs(UnmanagedType.LPStr)] StringBuilder xmlInputFile,
            [In, Out, MarshalAs(UnmanagedType.LPStr)] StringBuilder bmpFileName);

        [DllImport(@".\DLL\Pvsoldll.dll", EntryPoint = "StartEconomyCalculation_NET_OhneGui", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int StartEconomyCalculation_NET_OhneGui(
            [In, Out, MarshalAs(UnmanagedType.LPStr)] StringBuilder xmlInputFile);

        /// <summary>
        /// Both file names travel as ANSI text, so characters outside the current ANSI code page do
        /// not reach the native side intact.
        /// </summary>
        [DllImport(@".\DLL\Pvsoldll.dll", EntryPoint = "Simulate_XML", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Simulate_XML(
            [In, Out, MarshalAs(UnmanagedType.LPStr)] StringBuilder xmlInputFile,
            [In, Out, MarshalAs(UnmanagedType.LPStr)] StringBuilder xmlOutputFile);

        /// <summary>
        /// The bool result is read from a four-byte BOOL, so any nonzero native value arrives as
        /// true.
        /// </summary>
        [DllImport(@".\DLL\Pvsoldll.dll", EntryPoint = "ShowRoofDialog", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern bool ShowRoofDialog(
            [In, Out, MarshalAs(UnmanagedType.LPStr)] StringBuilder xmlInputFile);

        /// <summary>
        /// dateTime crosses as a raw double with no conversion here, so the caller must supply it
        /// in whatever form the native function expects.
        /// </summary>
        [DllImport(@".\DLL\Pvsoldll.dll", EntryPoint = "GetHoehenWinkel", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern double GetHoehenWinkel(
            [In, Out, MarshalAs(UnmanagedType.LPStr)] StringBuilder selectedFilename,
            double dateTime);

        /// <summary>
        /// The two ref doubles are passed by address, so the native code writes its results
        /// straight into the caller's variables, which C# requires to be assigned before the call.
        /// </summary>
        [DllImport(@".\DLL\Pvsoldll.dll", EntryPoint = "GetOrtsKoordinaten", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern void GetOrtsKoordinaten(
            [In, Out, MarshalAs(UnmanagedType.LPStr)] StringBuilder selectedFilename,
            ref double laengengrad,
            ref double breitengrad);

        /// <summary>
        /// standort is an [In, Out] buffer, so its Capacity must be set before the call if the
        /// native side writes into it.
        /// </summary>
        [DllImport(@".\DLL\Pvsoldll.dll", EntryPoint = "GetMeteoLocation", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int GetMeteoLocation(
            [In, Out, MarshalAs(UnmanagedType.LPStr)] StringBuilder selectedFilename,
            [In, Out, MarshalAs(UnmanagedType.LPStr)] StringBuilder standort);

        /// <summary>
        /// After the file name come seven [In, Out] buffers, and each needs enough Capacity for
        /// whatever the native side writes into it before the call is made.
        /// </summary>
        [DllImport(@".\DLL\Pvsoldll.dll", EntryPoint = "GetMeteoData", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern bool GetMeteoData(
            [In, Out, MarshalAs(UnmanagedType.LPStr)] StringBuilder selectedFilename,
            [In, Out, MarshalAs(UnmanagedType.LPStr)] StringBuilder latitude,
            [In, Out, MarshalAs(UnmanagedType.LPStr)] StringBuilder longitude,
            [In, Out, MarshalAs(UnmanagedType.LPStr)] StringBuilder timezone,
            [In, Out, MarshalAs(UnmanagedType.LPStr)] StringBuilder ausMeteoSyn,
            [In, Out, MarshalAs(UnmanagedType.LPStr)] StringBuilder valuesTemperature,
            [In, Out, MarshalAs(UnmanagedType.LPStr)] StringBuilder valuesRadiation,
            [In, Out, MarshalAs(UnmanagedType.LPStr)] StringBuilder valuesWind);

        /// <summary>
        /// All four names pass through [In, Out] buffers, so a builder the native side writes into
        /// must be sized before the call.
        /// </summary>
        [DllImport(@".\DLL\Pvsoldll.dll", EntryPoint = "PVExpress30alsXML", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern bool PVExpress30alsXML(
            [In, Out, MarshalAs(UnmanagedType.LPStr)] StringBuilder aPVExpress30FileName,
            [In, Out, MarshalAs(UnmanagedType.LPStr)] StringBuilder aPVExpress30XML,
            [In, Out, MarshalAs(UnmanagedType.LPStr)] StringBuilder a2DDachXML,
            [In, Out, MarshalAs(UnmanagedType.LPStr)] StringBuilder aWirtschaftlichkeitsXML);

        [DllImport(@".\DLL\Pvsoldll.dll", EntryPoint = "SetHelpFile", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern bool SetHelpFile(
            [In, Out, MarshalAs(UnmanagedType.LPStr)] StringBuilder helpFile);

        /// <summary>
        /// Both directory strings go in as ANSI text, and the result comes back as a four-byte BOOL
        /// turned into a managed bool.
        /// </summary>
        [DllImport(@".\DLL\Pvsoldll.dll", EntryPoint = "RefreshMeteoFiles", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern bool RefreshMeteoFiles(
            [In, Out, MarshalAs(UnmanagedType.LPStr)] StringBuilder meteoDir,
            [In, Out, MarshalAs(UnmanagedType.LPStr)] StringBuilder binDir);

        /// <summary>
        /// The int is passed by value with no range check on the managed side.
        /// </summary>
        [DllImport(@".\DLL\Pvsoldll.dll", EntryPoint = "SetPhysUnitsSet", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern void SetPhysUnitsSet(int unitsSet);

        /// <summary>
        /// As with the units setting, the value goes straight to the native code unchecked, and
        /// nothing comes back to show its effect.
        /// </summary>
        [DllImport(@".\DLL\Pvsoldll.dll", EntryPoint = "SetMaxCountPVModules", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern void SetMaxCountPVModules(int maxValue);
        #endregion
    }
}
