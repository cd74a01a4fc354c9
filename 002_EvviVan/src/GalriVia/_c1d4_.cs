/*
 * Declares native entry points in two simulation libraries and wraps them in static helpers for
 * benchmarking, exporting symbols and reading simulation output. The helpers that call native code
 * first switch the current directory to SharedResources._f2592_ and switch back afterwards. The
 * output wrappers copy native buffers into caller-owned arrays, which are replaced only when null
 * or too short. The drawing helpers choose a colour and line thickness for a pressure or flow
 * value from a _c1d5_ settings object, and shift or stretch named graphics layers of an
 * FTComponent from its parameter values. Nested classes hold colour, mode and ambient-parameter
 * settings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml.XPath;
using static GalriVia._c166_._c167_;

namespace GalriVia
{
    public partial class _c1d4_
    {
        /// <summary>
        /// Strings marked LPStr are marshalled as null-terminated ANSI text, and every import uses
        /// the Cdecl calling convention to match the native exports.
        /// </summary>
        [DllImport("yanos.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern Double hpc_check(Double runtime);
		 
        [DllImport("yanos.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern Double runAutoSimulation([MarshalAs(UnmanagedType.LPStr)] String moLib, [MarshalAs(UnmanagedType.LPStr)] String fullMoClassName, Double stopTime);
		
        /// <summary>
        /// The admosim.dll group works on classes and instances: classes are loaded, a class id is
        /// instantiated into an instance id, and that id is passed to the option, start, stop,
        /// value and output calls.
        /// </summary>
        [DllImport("admosim.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern _f336a_ openMonitor();
        /// <summary>
        /// The import is renamed through EntryPoint so that the managed getVersionNumber wrapper
        /// can use the exported name and turn the returned pointer into a string.
        /// </summary>
        [DllImport("admosim.dll", EntryPoint = "getVersionNumber", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr getVersionNumberDLL();
        [DllImport("admosim.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern _f336a_ loadClasses([MarshalAs(UnmanagedType.LPStr)] String stringOrFilename, Int32 option);
        [DllImport("admosim.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern Int32 getClassId([MarshalAs(UnmanagedType.LPStr)] String simpleClassName);
        [DllImport("admosim.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern Int32 instantiate(Int32 classId);
        /// <summary>
        /// Renamed for the same reason: the managed getInstanceInfo wrapper converts the raw _s41_
        /// into an _s40_ whose name is a managed string.
        /// </summary>
        [DllImport("admosim.dll", EntryPoint = "getInstanceInfo", CallingConvention = CallingConvention.Cdecl)]
        private static extern _f336a_ getInstanceInfoDll(Int32 instanceId, out _s41_ instanceInfo);
        [DllImport("admosim.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern _f336a_ setSimOptions(Int32 instanceId, ref _s42_ options);
        [DllImport("admosim.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern _f336a_ deleteInstance(Int32 instanceId);
        [DllImport("admosim.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern _f336a_ deleteClass(Int32 classId);
        [DllImport("admosim.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern _f336a_ initFluidSIM5Interface (Int32 instanceId, Int32 debugInfo);
        [DllImport("admosim.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern _f336a_ startSimulation(Int32 instanceId);
        [DllImport("admosim.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern _f336a_ stopSimulation(Int32 instanceId);
        [DllImport("admosim.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern _f336a_ pauseSimulation(Int32 instanceId);
        [DllImport("admosim.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern _f336a_ changeValues(Int32 instanceId, ref Double time, Int32[] ids, Double[] values, Int32 numOfIds);
        /// <summary>
        /// Returns raw pointers and element counts for four output buffers; the private getOutput
        /// overload below copies them into managed arrays.
        /// </summary>
        [DllImport("admosim.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern _f336a_ getOutput(Int32 instanceId, Double requestTime, out Double tOut, out Int32 Event, out IntPtr firstIntsPtr, out Int32 firstIntsCount, out IntPtr secondIntsPtr, out Int32 secondIntsCount, out IntPtr realsPtr, out Int32 realsCount, out IntPtr bytesPtr, out Int32 bytesCount);

        /// <summary>
        /// The yanos.dll group is based on working spaces: a working-space id receives loaded files
        /// and model instances, and instance ids go to the option, output and start/stop calls.
        /// </summary>
        [DllImport("yanos.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern Int32 newWorkingSpace();
        [DllImport("yanos.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern Int32 loadFile(Int32 wspaceID, [MarshalAs(UnmanagedType.LPStr)] String stringOrFilename, Int32 option);
        [DllImport("yanos.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern Int32 instantiateModel (Int32 wspaceID, [MarshalAs(UnmanagedType.LPStr)] String classname);
        /// <summary>
        /// C# cannot hold two methods with the same name and the same parameter list, so imports
        /// whose names and signatures clash with the admosim.dll group get a 5 suffix and name the
        /// native export through EntryPoint.
        /// </summary>
        [DllImport("yanos.dll", EntryPoint = "deleteInstance", CallingConvention = CallingConvention.Cdecl)]
        private static extern Int32 deleteInstance5(Int32 simId);
        [DllImport("yanos.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern Int32 logSimulationInteraction(Int32 simId, [MarshalAs(UnmanagedType.LPStr)] String filename);
        [DllImport("yanos.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern Int32 writeHDAE(Int32 simId, [MarshalAs(UnmanagedType.LPStr)] String filename);
        /// <summary>
        /// This setSimOptions overload differs from the admosim.dll one by its parameter list, so
        /// overload resolution selects the library from the arguments.
        /// </summary>
        [DllImport("yanos.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern Int32 setSimOptions(Int32 simId, [MarshalAs(UnmanagedType.I4)] _f3376_ solver, Double relTolerance, Double absTolerance, 
			Double hmax, Double outputInterval, Double tEnd);
        [DllImport("yanos.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern Int32 initOutput(Int32 simId, Int32 firstOption, 
			Int32 secondOption, [MarshalAs(UnmanagedType.LPStr)] String varMap, Int32 option, out Int32 outputId, out IntPtr firstIntsPtr, out Int32 firstIntsCount, out IntPtr realsPtr,
			out Int32 realsCount, out IntPtr secondIntsPtr, out Int32 secondIntsCount);
        [DllImport("yanos.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern Int32 writeResultsAfterSimulationEnd(Int32 simId, 
			[MarshalAs(UnmanagedType.LPStr)] String filename, Double maxLogTime);	
		[DllImport("yanos.dll", EntryPoint = "changeValues", CallingConvention = CallingConvention.Cdecl)]
        private static extern _f336a_ changeValues5(Int32 simId, ref Double time, Int32[] realIds, Double[] realValues, Int32 numOfReals, Int32[] intIds, Int32[] intValues, Int32 numOfInts);
        [DllImport("yanos.dll", EntryPoint = "startSimulation", CallingConvention = CallingConvention.Cdecl)]
        private static extern Int32 startSimulation5(Int32 simId);
        [DllImport("yanos.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern Int32 getOutput(Int32 simId, Double requestTime, ref Int32 outputState, out Double tOut, out Int32 eventOccurred);
        [DllImport("yanos.dll", EntryPoint = "stopSimulation", CallingConvention = CallingConvention.Cdecl)]
        private static extern Int32 stopSimulation5(Int32 simId, Double timeoutInSec);
        [DllImport("yanos.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern Int32 deleteWorkingSpace(Int32 wspaceID);
        /// <summary>
        /// Four-parameter extern called by the public two-parameter _f337a_ overload; the two are
        /// told apart by their signatures.
        /// </summary>
        [DllImport("yanos.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern Int32 _f337a_(Int32 wspaceID, [MarshalAs(UnmanagedType.LPStr)] String partNo, [MarshalAs(UnmanagedType.LPStr)] 
			String filename, Int32 append);	
	
		
		/// <summary>
		/// Returns the native result divided by 1000 in integer arithmetic, so 2500 becomes 2.
		/// Returns 0 when the native call throws.
		/// </summary>
		public static long _f333c_()
		{
			// The previous directory is saved here and restored after the try block, so it comes
			// back even when the native call throws.
			string path = Directory.GetCurrentDirectory();
			long hpc = 0;
			try
			{
	            Directory.SetCurrentDirectory(SharedResources._f2592_);
		        hpc = (long) hpc_check(0.1);
			}
			catch
			{
			}
	        Directory.SetCurrentDirectory(path);
			return hpc/1000;
		}
		
		public static string _f333e_(int TestNr)
		{
			// Runs two benchmark models and returns their CPU times, multiplied by 100.
			string path = Directory.GetCurrentDirectory();
			long cputime_noEvent = 0;
  			long cputime_Event = 0;

			try
			{
            Directory.SetCurrentDirectory(SharedResources._f2592_);
			newWorkingSpace();
            
				// The model source is taken from the first source that works: a loose aslib5.mo
				// under the Modeling\Version5 folder, then aslib5.bin passed through
				// _c1e6_._f34e5_, then aslib5.mo read through SharedResources._f25a4_.
				string fileToLoad = Path.Combine(SharedResources._f257c_, "Modeling");
				fileToLoad = Path.Combine(fileToLoad, @"Version5\");
				string moFile = Path.Combine(fileToLoad, "aslib5.mo");

				string mo = null;
				if (File.Exists(moFile))
					 mo = string.Join("\n", File.ReadAllLines(moFile));
				else
				{
					byte[] bin = null;
		            bin = SharedResources._f25a5_(Path.Combine(SharedResources._f2598_, "aslib5.bin"));
		            bin = _c1e6_._f34e5_(bin, bin.Length);
					if (bin != null)
						 mo = System.Text.Encoding.Default.GetString(bin, 0, bin.Length);
					else
					{
						string[] lns = SharedResources._f25a4_(Path.Combine(SharedResources._f2598_, "aslib5.mo"));
						mo = string.Join("\n", lns);
					}
				}

                Directory.SetCurrentDirectory(SharedResources._f2592_);
				// Each time is truncated to a long after scaling, so 1.234 becomes 123, and the
				// result reads "123|..." for the first model.
				cputime_noEvent = (long) (runAutoSimulation(mo, "ASLIB.Benchmark.TP1011_D04_4b", 0.01) * 100);
           	    cputime_Event   = (long) (runAutoSimulation(mo, "ASLIB.Benchmark.TP102_06",       0.1)  * 100);
			}
			catch
			{
			}
	        Directory.SetCurrentDirectory(path);
			// If an exception stops the try block, any time not yet set stays 0, so a full failure
			// returns "0|0".
			return cputime_noEvent.ToString() + "|" + cputime_Event.ToString();
		}

		private static string _f2042_(string label)
		{
			return SharedResources._f2042_(label);
		}
		
		private static String getVersionNumber()
		{
			// A zero pointer gives null. Otherwise the ANSI text at the pointer is copied into a
			// managed string.
			IntPtr versionPtr = getVersionNumberDLL();
			if (versionPtr == IntPtr.Zero)
				 return null;
			return Marshal.PtrToStringAnsi(versionPtr);
		}
		/// <summary>
		/// On a nonzero return code the output gets a null name and 0 in _f336c_, so callers always
		/// receive an initialised struct.
		/// </summary>
		private static _f336a_ getInstanceInfo(Int32 instanceId, out _s40_ instanceInfo)
		{
			_s41_ rawInfo;
			_f336a_ ret = getInstanceInfoDll(instanceId, out rawInfo);
			if (ret != 0)
			{
				instanceInfo.name = null;
				instanceInfo._f336c_ = 0;
			}
			else
			{
				instanceInfo.name = Marshal.PtrToStringAnsi(rawInfo.name);
				instanceInfo._f336c_ = rawInfo._f336c_;
			}
			return ret;
		}

		/// <summary>
		/// Copies the four native buffers into the caller's arrays. An array is reallocated only
		/// when it is null or shorter than the count, so a reused array can be longer than the data
		/// copied and keeps stale values past the count.
		/// </summary>
		private static _f336a_ getOutput(Int32 instanceId, Double requestTime, out Double tOut, out Int32 Event,
			ref Int32[] firstInts, ref Int32[] secondInts, ref Double[] reals, ref Byte[] bytes)
		{
			IntPtr bytesPtr = IntPtr.Zero;
			Int32 firstIntsCount, secondIntsCount, realsCount, count;
			IntPtr firstIntsPtr, secondIntsPtr, realsPtr;
			_f336a_ ret = _c1d4_.getOutput(instanceId, requestTime, out tOut, out Event,
				out firstIntsPtr, out firstIntsCount, out secondIntsPtr, out secondIntsCount,
				out realsPtr, out realsCount, out bytesPtr, out count);
			// On failure the ref arrays are left as they were and the native code is returned
			// unchanged.
			if (ret != 0)
				 return ret;
			if ((firstInts == null) || (firstInts.Length < firstIntsCount))
				 firstInts = new Int32[firstIntsCount];
			Marshal.Copy(firstIntsPtr, firstInts, 0, firstIntsCount);
			if ((secondInts == null) || (secondInts.Length < secondIntsCount))
				 secondInts = new Int32[secondIntsCount];
			Marshal.Copy(secondIntsPtr, secondInts, 0, secondIntsCount);
			if ((reals == null) || (reals.Length < realsCount))
				 reals = new Double[realsCount];
			Marshal.Copy(realsPtr, reals, 0, realsCount);
			// The byte buffer is copied only when its count is nonzero, so bytes can stay null.
			// The other three arrays are allocated even for a count of 0.
			if (count != 0)
			{
				if ((bytes == null) || (bytes.Length < count))
					 bytes = new Byte[count];
				Marshal.Copy(bytesPtr, bytes, 0, count);
			}
			return _f336a_.SUCCESS;
		}
		/// <summary>
		/// Unlike the overload above, the buffer pointers and counts come from the caller, and the
		/// native call only reports the time and event flag. Any nonzero native result, or an
		/// exception, yields FAILED.
		/// </summary>
		private static _f336a_ _f337c_(Int32 simId, Double requestTime, ref Int32 outputState, out Double tOut, out Int32 Event, 
			ref Int32[] firstInts, ref Int32[] secondInts, ref Double[] reals, ref Byte[] bytes,
			IntPtr firstIntsPtr, Int32 firstIntsCount, IntPtr secondIntsPtr, Int32 secondIntsCount, IntPtr realsPtr, Int32 realsCount)
		{
			try
			{
				tOut = 0.0;
				Event = 0;
				Int32 ret = getOutput(simId, requestTime, ref outputState, out tOut, out Event);
				if (ret == 0)
				{

				if ((firstInts == null) || (firstInts.Length < firstIntsCount))
				    firstInts = new Int32[firstIntsCount];
				Marshal.Copy(firstIntsPtr, firstInts, 0, firstIntsCount);

			    if ((secondInts == null) || (secondInts.Length < secondIntsCount))
					secondInts = new Int32[secondIntsCount];
				Marshal.Copy(secondIntsPtr, secondInts, 0, secondIntsCount);
				
			    if ((reals == null) || (reals.Length < realsCount))
					reals = new Double[realsCount];
			    Marshal.Copy(realsPtr, reals, 0, realsCount);

				return _f336a_.SUCCESS;
				}
				else
				{
					return _f336a_.FAILED;
				}
			}
			catch
			{
				// On an exception, tOut and Event are set to zero so the out parameters hold
				// defined values.
				tOut = 0.0;
				Event = 0;
			}
			return _f336a_.FAILED;
		}
		
		/// <summary>
		/// Chooses thickness by thresholds: 11 or more gives 5, 5 to below 11 gives 3, and below 5
		/// gives 1. The colour is _f334d_ above 1.1 and _f334c_ otherwise. Below 0.99 both are
		/// overridden to 1 and _f334e_. For example, 6 gives 3 with _f334d_, 1.0 gives 1 with
		/// _f334c_, and 0.5 gives 1 with _f334e_.
		/// </summary>
		public static void _f3460_(_c1d5_ so, Double pressure, out Color col, out Double thickness)
        {
            col = Color.Black;
            thickness = 1.0;

            if (pressure >= 11)
               thickness = 5;
            else if (pressure >= 5)
                thickness = 3;
            else
                thickness = 1;

            if (pressure > 1.1)
                col = so._f334d_;
            else
               col = so._f334c_;
            if (pressure < 0.99)
            {
				thickness = 1.0;
                col = so._f334e_;
            }
        }

		/// <summary>
		/// Thickness is 5 from 60, 3 from 10, and otherwise 1. The colour is _f334a_ from 1.0 and
		/// _f3349_ below. Later checks override earlier ones: 20 gives 3 with _f334a_, 0.5 gives 1
		/// with _f3349_, -0.5 gives 1 with _f334b_, and -1 gives 3 with _f334b_ because the final
		/// check runs after the -0.3 check.
		/// </summary>
		public static void _f3461_(_c1d5_ so, Double value, out Color col, out Double thickness)
        {
            col = Color.Black;
            thickness = 1.0;
			
            if (value >= 60)
               thickness = 5;
            else if (value >= 10)
                thickness = 3;
            else
                thickness = 1;
			
            if (value >= 1.0)
                col = so._f334a_;
            else
                col = so._f3349_;
          
            if (value < -0.3) // Negative flow rate
            {
                thickness = 1.0;
                col = so._f334b_;
			}		  
		  
			// Placed after the -0.3 check so that values of -0.999 or below end with thickness 3,
			// not 1.
			if (value <= -0.999)
			{                   
				thickness = 3.0;
                col = so._f334b_;
            }		  
        }
		
        /// <summary>
        /// Only the first layer whose name starts with "TRI" is changed. Its _f3dd_ becomes (xOut -
        /// 0.5) * 18, so an xOut of 1 gives 9 and an xOut of 0 gives -9.
        /// </summary>
        public static void _f3462_(FTComponent comp, Double scale)
		{
			FTParameterReal pTRI_xOut = (FTParameterReal) comp._f2633_._f9bb_("motor.xOut");
			
			foreach (FTComponent.ComponentGraphics._c12c_ g in comp.GraphProps.Layers)
				if (g.name.StartsWith("TRI"))
				{
					g._f277e_();
					g._f3dd_ = (pTRI_xOut.GetMoUnitValue() - 0.5) * 18;
					return;
				}		
		}
		
		public static Double _f346a_=  54.0;
		public static Double _f346b_ = 25.0;
		public static Double _f346c_ =  6.0;
		public static Double _f346d_ = 12.0;
		public static Double _f346e_ = 36.0;
        /// <summary>
        /// Evaluated once when the static fields are initialised, giving 54 - 2*6 - 12 = 30.
        /// Changing the other fields later does not update it.
        /// </summary>
        public static Double _f2712_ = _f346a_ - 2 * _f346c_ - _f346d_;
		
		public static void _f346f_(FTComponent comp, Double scale)
		{
			Double v = 0.0;
	        try
	        {
				FTParameterReal paramX = (FTParameterReal) comp._f2633_._f9bb_("x");
				FTParameterReal paramXMax = (FTParameterReal) comp._f2633_._f9bb_("xMax");

				// The xMax > 0 check avoids division by zero. When a parameter is missing or xMax
				// is not positive, no layer is touched.
				if ((paramX != null) && (paramXMax != null) && (paramXMax.GetMoUnitValue() > 0))
	            {
					v = paramX.GetMoUnitValue() / paramXMax.GetMoUnitValue(); // 0..1
					
					Double cam_width = _f2712_ * v * scale;

					Double refConX = 0.0;
					Double refPortX = 0.0;
					// If several layers match a prefix, the last one in layer order supplies the
					// reference x.
					foreach (FTComponent.ComponentGraphics._c12c_ g in comp.GraphProps.Layers)
					{
						if (g.name.StartsWith("CON"))
							refConX = g.reference_x;
						if (g.name.StartsWith("PS_") || g.name.StartsWith("PT_"))
							refPortX = g.reference_x;
					}

					// Example with v = 0.5 and scale 1: cam_width starts at 30 * 0.5 = 15. With
					// refPortX 40 and refConX 10, the offset is 40 - 10 - 6 = 24, so cam_width
					// becomes -9.
					Double cam_offset = refPortX - refConX - _f346c_;
					cam_width -= cam_offset;

					foreach (FTComponent.ComponentGraphics._c12c_ g in comp.GraphProps.Layers)
					{
						// Names starting with "PS_" or "PT_" also start with "P", so the port
						// layers used as references above are shifted too.
						if (g.name.StartsWith("P"))
						{
							g._f277e_();
							g._f3dc_ = cam_width;
						}
						if (g.name.StartsWith("CU"))
						{
							g._f277e_();
							g._f3dc_ = cam_width;
						}
						if (g.name.StartsWith("MC"))
						{
							g._f277e_();
							g._f3dc_ = cam_width;
						}
						if (g.name.StartsWith("SPL"))
						{
							g._f277e_();
							// With 6/36 = 1/6, SPL scales from about 0.167 at v = 0 to 1 at v = 1.
							// SPR below runs the other way, from 1 down to about 0.167.
							g._f0_ = v + (1.0-v) * _f346c_/_f346e_; 
						}
						if (g.name.StartsWith("SPR"))
						{
							g._f277e_();
							g._f0_ = (1.0-v) + v * _f346c_/_f346e_;
						}
								
						foreach (FTComponent.ComponentAttribute a in comp._f2a76_)
						{
							var px = a._f2a30_;
						}
					}
				}
			}
	        catch
			{
			}
		}
		
		/// <summary>
		/// Tests the pin-count names in order, and the first match wins. SevenPins, NinePins and
		/// TenPins return null, as does no match or an exception.
		/// </summary>
		public static Dictionary<String, int> GetVPos(FTComponent comp)
		{	
			try
            {
			    if (comp._f2633_._f29f4_("TwoPins"))
					 return v_pos2;
			    if (comp._f2633_._f29f4_("ThreePins"))
					 return v_pos3;
			    if (comp._f2633_._f29f4_("FourPins"))
					 return v_pos4;
			    if (comp._f2633_._f29f4_("FivePins"))
					 return v_pos5;
			    if (comp._f2633_._f29f4_("SixPins"))
					 return v_pos6;
			    if (comp._f2633_._f29f4_("SevenPins"))
                     return null;
			    if (comp._f2633_._f29f4_("EightPins"))
                     return v_pos8;
			    if (comp._f2633_._f29f4_("NinePins"))
                     return null;
			    if (comp._f2633_._f29f4_("TenPins"))
                     return null;
		    }
            catch
			{
			}
			return null;
		}
		
		/// <summary>
		/// In each table the "Prefix" entry equals the table's pin count, the "CnN" key maps to 0,
		/// and the "Bn_k" keys map to integer positions, with some bodies sharing a value.
		/// </summary>
		private static Dictionary<String, int> v_pos2 = new Dictionary<String, int>() 
		{
			{"Prefix", 2}, {"C2N", 0}, {"B2_1", 1}, {"B2_2", 1}, {"B2_3", 2}
		};

		private static Dictionary<String, int> v_pos3 = new Dictionary<String, int>() 
		{
			{"Prefix", 3}, {"C3N", 0}, {"B3_1", 1}, {"B3_2", 2}, {"B3_3", 3}, {"B3_4", 4}, {"B3_5", 5}, 
			{"B3_6", 1}, {"B3_7", 2}, {"B3_8", 1}, {"B3_9", 2}
		};
		
		private static Dictionary<String, int> v_pos4 = new Dictionary<String, int>()
		{
			{"Prefix", 4}, {"C4N", 0}, {"B4_1", 1}, {"B4_2", 2}, {"B4_3", 3}, {"B4_4", 5}, {"B4_5", 4}, 
			{"B4_6", 6}, {"B4_7", 6}, {"B4_8", 7}, {"B4_9", 7}, {"B4_10", 8}, {"B4_11", 8},
			{"B4_12", 9}, {"B4_13", 9}, {"B4_14", 10}, {"B4_15", 10}, {"B4_16", 11}, {"B4_17", 11}, 
			{"B4_18", 12}, {"B4_19", 13}, {"B4_20", 14}, {"B4_21", 15} 
		};

		private static Dictionary<String, int> v_pos5 = new Dictionary<String, int>()
		{
			{"Prefix", 5}, {"C5N", 0}, {"B5_1", 1}, {"B5_2", 2}, {"B5_3", 2},  {"B5_4", 3}, 
			{"B5_5", 3}, {"B5_6", 4}, {"B5_7", 4}, {"B5_8", 5}, {"B5_9", 6}, {"B5_10", 7}
		};

		private static Dictionary<String, int> v_pos6 = new Dictionary<String, int>()
		{
			{"Prefix", 6}, {"C6N", 0}, {"B6_1", 1}, {"B6_2", 2}, {"B6_3", 3}, {"B6_4", 4}, {"B6_5", 5}, 
			{"B6_6", 6}, {"B6_7", 7}, {"B6_8", 8}, {"B6_9", 8},  {"B6_10", 9}, {"B6_11", 9},  {"B6_12", 10}, 
			{"B6_13", 10}, {"B6_14", 11}, {"B6_15", 11}, {"B6_16", 12}, {"B6_17", 12}, {"B6_18", 13}, {"B6_19", 13},
			{"B6_20", 14}, {"B6_21", 14}, {"B6_22", 15}, {"B6_23", 15}, {"B6_24", 16}, {"B6_25", 16}, 
			{"B6_26", 17}, {"B6_27", 17}, {"B6_28", 18}, {"B6_29", 18}
		};
		
		private static Dictionary<String, int> v_pos8 = new Dictionary<String, int>() 
		{
			{"Prefix", 8}, {"C8N", 0}, {"B8_1", 1}, {"B8_2", 2}, {"B8_3", 3}, {"B8_4", 4}, {"B8_5", 5}, 
			{"B8_6", 6}, {"B8_7", 7}, {"B8_8", 8}, {"B8_9", 8},  {"B8_10", 9}, {"B8_11", 9},  {"B8_12", 10}, 
			{"B8_13", 10}, {"B8_14", 11}, {"B8_15", 11}, {"B8_16", 12}, {"B8_17", 12}, {"B8_18", 13}, {"B8_19", 13}
		};		
		
		/// <summary>
		/// Raises v to at least 5 only for bodies B6_28 and B6_29. For example, 3 becomes 5, while
		/// 7 or any other body name is returned unchanged.
		/// </summary>
		public static int _f336b_(String body_name, int v)
		{
			try
            {
				if (body_name == "B6_28" || body_name == "B6_29")
	                if (v<5)
	                     v=5;
            }
            catch
			{
			}
			return v;
		}
		
		/// <summary>
		/// Creates a working space, loads aslib5.mo with option 1, and calls the native _f337a_
		/// once per symbol with append set to 1, so every symbol writes to the same output file.
		/// Returns the number of symbols, or 0 if an exception is thrown.
		/// </summary>
		public static int _f337a_(String output, String[] symbols)
		{
			try 
			{
				int wspaceID = -1;
			    String path = Directory.GetCurrentDirectory();
			    Directory.SetCurrentDirectory(SharedResources._f2592_);
			    wspaceID = newWorkingSpace();

				string fileToLoad = Path.Combine(SharedResources._f257c_, "Modeling");
				fileToLoad = Path.Combine(fileToLoad, @"Version5\");
				string moFile = Path.Combine(fileToLoad, "aslib5.mo");

				loadFile(wspaceID, moFile, 1);

			    foreach (String symb in symbols)
				 	_f337a_(wspaceID, Path.GetFileNameWithoutExtension(symb), output, 1);
			    deleteWorkingSpace(wspaceID);
			    Directory.SetCurrentDirectory(path);
			    return symbols.Length;
			}
            catch
			{
			}
			return 0;
		}
		
		/// <summary>
		/// Returns true when at least one layer's offset changed, so callers can tell whether a
		/// redraw is needed. Nothing happens when posNoInit cannot be read.
		/// </summary>
		public static bool _f3470_(FTComponent comp, Double scale)
		{
			Double lenConnector=36.0;
			Boolean ret = false;
        	try
            {
				int posCount = 0;
				if (comp._f2633_._f2a21_("posNoInit", out posCount))
				{
				    int posCountPlusActuated = 0;
				    // A positive posNoActuated replaces posNoInit as the position count.
				    if (comp._f2633_._f2a21_("posNoActuated", out posCountPlusActuated) && posCountPlusActuated>0)
					  	 posCount = posCountPlusActuated;
					
					foreach (FTComponent.ComponentGraphics._c12c_ l in comp.GraphProps.Layers)
				    if (l.name.StartsWith("B"))
					{
						// The width of the first layer starting with "B" replaces the default 36,
						// and scale is forced to 1 because that width is used as it stands.
						lenConnector = l.GetRealExtent().Width;
						scale=1;
						break;
					}
					
				    FTParameterInt isnumconnectors = (FTParameterInt) comp._f2633_._f9bb_("posNo");
				    // Example: posCount 3, posNo._f2de3_ 2 and width 36 give a legoffset of (3 -
				    // 2) * 36 * 1 = 36.
				    Double legoffset = (posCount - isnumconnectors._f2de3_) * lenConnector * scale;
				
					foreach (FTComponent.ComponentGraphics._c12c_ l in comp.GraphProps.Layers)
		                    if (!l.name.StartsWith("CON") && !FTCompare._f2c54_(l._f3dc_, legoffset))
							{
		                       	ret=true;
						        l._f277e_();
						        l._f3dc_ = legoffset;
								if (l._f2884_!=null)
									foreach (FTConnector c in l._f2884_)
										if (c._f2b1b_!=null)
										{
											PointD point = new PointD(legoffset, (0.0));
											// The connected object's origin is reset to _f2720_
											// before the offset, rotated by the component's
											// rotation, is applied, so the shift is measured from
											// that base.
											c._f2b1b_.GraphProps.origin = c._f2b1b_.GraphProps._f2720_;
											c._f2b1b_.GraphProps.origin.Offset(FTObject._f26cc_(comp.GraphProps.rotation, point));
										}
							}
				}
			}
            catch
			{
			}
			return ret;
		}
		
		/// <summary>
		/// Uses Body.x times the fixed 36 and scale, so x = 0.5 with scale 1 gives 18. Only the
		/// layer at index 1 is moved. With fewer than two layers the index throws, the exception is
		/// swallowed, and false is returned.
		/// </summary>
		public static bool _f3471_(FTComponent comp, Double scale)
		{
			Double lenConnector=36.0;
			Boolean ret = false;
        	try
            {
				Double xcylinder=0.0;
				if (comp._f2633_._f2a20_("Body.x", out xcylinder))
				{
				    Double legoffset = xcylinder * lenConnector * scale;
					
		            FTComponent.ComponentGraphics._c12c_ l2 = comp.GraphProps.Layers[1];
		            if (!FTCompare._f2c54_(l2._f3dc_, legoffset))
					{
		                ret=true;
					    l2._f277e_();
					    l2._f3dc_ = legoffset;
						if (l2._f2884_!=null)
							foreach (FTConnector c in l2._f2884_)
								if (c._f2b1b_!=null)
								{
									PointD point = new PointD(legoffset, (0.0));
									c._f2b1b_.GraphProps.origin = c._f2b1b_.GraphProps._f2720_;
									c._f2b1b_.GraphProps.origin.Offset(FTObject._f26cc_(comp.GraphProps.rotation, point));
								}
					}
				}
			}
            catch
			{
			}
			return ret;
		}

		/// <summary>
		/// Holds the colours and flags read by the drawing helpers: _f3460_ uses _f334c_, _f334d_
		/// and _f334e_, and _f3461_ uses _f3349_, _f334a_ and _f334b_.
		/// </summary>
		public class _c1d5_
		{
			public const double _f3344_ = 0.1;
			public bool _f3354_;

			public _c1d5_ Clone()
			{
				// MemberwiseClone copies every instance field, and all of them are bool, double or
				// Color value types, so the copy shares no mutable state with the original.
				return (_c1d5_) MemberwiseClone();
			}

			public bool inherit = true;
			public double _f3345_ = 0.001;
			public double _f3346_ = 1.0;
			public bool _f3347_ = true;
			public bool _f3348_ = true;
			public Color _f3349_ = Color.FromArgb(128, 128, 0);
			public Color _f334a_ = Color.FromArgb(128, 0, 0);
			public Color _f334b_ = Color.FromArgb(255, 0, 255);
			public Color _f334c_ = Color.FromArgb(0, 255, 255);
			public Color _f334d_ = Color.FromArgb(0, 64, 128);
			public Color _f334e_ = Color.FromArgb(255, 0, 255);
			public Color _f334f_ = Color.FromArgb(0, 0, 0);
			public Color _f3350_ = Color.FromArgb(255, 0, 0);
			public bool _f3351_ = true;
			public Color _f3352_ = Color.FromArgb(0, 128, 128);
			public Color _f3353_ = Color.FromArgb(0, 255, 0);
		}

		/// <summary>
		/// Clone works the same way as in _c1d5_: every field is a bool, enum or Color, so the copy
		/// is independent of the original.
		/// </summary>
		public class _c1d6_
		{
			public bool _f3355_;
			public bool _f3359_;

			public _c1d6_ Clone()
			{
				return (_c1d6_) MemberwiseClone();
			}

			public bool inherit = true;
			/// <summary>
			/// New instances start in View mode.
			/// </summary>
			public GrafcetMode _f3356_ = GrafcetMode.View;
			public bool _f3357_ = true;
			public bool _f3358_ = true;
			public Color _f335a_ = Color.FromArgb(0, 255, 0);
			public Color _f335b_ = Color.FromArgb(255, 192, 0);
			public Color _f335c_ = Color.FromArgb(0, 255, 0);
			public Color _f335d_ = Color.FromArgb(255, 192, 0);
			public Color _f335e_ = Color.FromArgb(255, 0, 0);

			public enum GrafcetMode
			{
				Edit,
				View,
				Control,
				None
			}
		}

		public partial class _c1d7_
		{
			public bool inherit = true;
			public FTParameterReal _f335f_ = new FTParameterReal("env_temp", "", 293.15, 263.15, 373.15);
			public FTParameterReal _f3360_ = new FTParameterReal("atmos_press", "", 1.0, 0.5, 2.0);

			/// <summary>
			/// Field initialisers run before this body, so both parameters already exist when their
			/// units, display names and _f2d7d_ are set here.
			/// </summary>
			public _c1d7_()
			{
				_f335f_.unit = _c171_.GetParameterUnit("°C");
				_f335f_._f4f5_ = _c171_.GetParameterUnit("K");
				_f335f_.display_name = "~AmbientTemperature";
				_f335f_._f2d7d_ = _c194_._f2d7c_._e1a7_;
				_f3360_.unit = _c171_.GetParameterUnit("hPa");
				_f3360_._f4f5_ = _c171_.GetParameterUnit("bar");
				_f3360_.display_name = "~AtmosphericPressure";
				_f3360_._f2d7d_ = _c194_._f2d7c_._e1a7_;
			}
		}
    }
}
