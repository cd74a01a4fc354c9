using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using GalriVia;
using static GalriVia._c1d4_._c1d6_;
using GalriVia.OS;
using static GalriVia._c166_._c167_._c171_._c185_;
using static GalriVia.FTConnector._c145_;

namespace GalriVia
{
    /// <summary>
    /// Defines some values needed by the protocol
    /// </summary>
    public partial class _c1d4_
    {
        /// <summary>
        /// Defines the state of a simulation
        /// </summary>
        public enum SimulationResult : int
        {
            SUCCESS						= 0,
            NO_VALUES					= 1,
            SIM_STOPPED					= 2,

            //Errors returned from the ET-Linker
            SIMTHREAD_WAS_KILLED		= -12,
            INTEGRATOR_FAILED			= -11,
            NON_LINEAR_SOLVER_FAILED	= -10,
            VARIABLE_NOT_FOUND			= -9,
            NO_OUTPUT_BUFFER			= -8,
            SYNTAX_ERROR				= -7,
            INSTANCE_NOT_FOUND			= -6,
            INSTANCE_NOT_CREATED		= -5,
            CLASS_NOT_FOUND				= -4,
            INVALID_CLASS				= -3,
            FILE_NOT_FOUND				= -2,

            FAILED						= -1
        }

        /// <summary>
        /// Defines the integration method of a simulation
        /// </summary>
        public enum _f3376_ : int
        {
            INTEGRATION_METHOD_AUTO	= 0,
            INTEGRATION_METHOD_FORWARD_EULER = 1,
            INTEGRATION_METHOD_CVODE_BDF = 2
        }

        /// <summary>
        /// Defines the MarshalAs types for exchanging IDs with Whisper
        /// </summary>
        public struct CircuitIdManaged
		{
            /// <summary>
			/// Defines the name of the circuitry
			/// </summary>
			public string name;
			/// <summary>
			/// Defines the id of the circuit
			/// </summary>
			public int id;
        }

        /// <summary>
        /// Defines the C structure types
        /// </summary>
        public struct CircuitIdNative
		{
            /// <summary>
			/// Defines the name of the circuitry
			/// </summary>
			public IntPtr name;
			/// <summary>
			/// Defines the id of the circuit
			/// </summary>
			public int id;
        }

        /// <summary>
        /// Defines the ET-Linker parameters
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack= 8, CharSet=CharSet.Ansi)]
		public struct LinkerParameters
		{
			/// <summary>
			/// Defines the start of the simulation
			/// if set to 1 then reset states
			/// if set to 0 then load states from memory
			/// </summary>
			public int resetStates;
			/// <summary>
			/// Defines the relative tolerance for the CVODE integrator (recommended 1e-3)
			/// Note: THIS VALUE HAS NO EFFECT ANYMORE - many thanks to LMS!
			/// </summary>
			public double integratorRelTol;

			/// <summary>
			/// Defines the absolute tolerance for the CVODE integrator (recommended 1e-3)
			/// </summary>
			public double integratorAbsTol;

			/// <summary>
			/// Defines the relative tolerance for the CVODE nonlinear solver (recommended 1e-6)
			/// Note: THIS VALUE HAS NO EFFECT ANYMORE - many thanks to LMS!
			/// </summary>
			public double solverRelTol;

            /// <summary>
            /// Defines the absolute tolerance for the CVODE nonlinear solver (recommended 1e-3)
            /// </summary>
            public double solverAbsTol;

            /// <summary>
			/// Defines the time to which to simulate
			/// </summary>
			public double tEnd;

			/// <summary>
			/// Defines the upper maximum number of integration steps per cycle (recommended 500)
			/// Note: THIS VALUE HAS NO EFFECT ANYMORE - many thanks to LMS!
			/// </summary>
			public int maxSteps;

			/// <summary>
			/// Defines the state save buffer used to save simulation states
			/// </summary>
            [MarshalAs(UnmanagedType.LPStr)]
            public string stateBuffer;

            /// <summary>
            /// Defines the methods to calculate, see IntegrationMethod
            /// </summary>
			public int integrationMethod;
        }

        /// <summary>
        /// Instance name and variable count of an admosim instance, and the native form of it
        /// </summary>
        public struct _s40_
        {
            public string name;
            public int _f336c_;
        }

        public struct _s41_
        {
            public IntPtr name;
            public int _f336c_;
        }

        /// <summary>
        /// Time settings of an admosim instance
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct _s42_
        {
            public int nEquidistantTimeSteps;
            public double equidistantTimeStep;
            public double equidistantTimeStepLongFloat;
            public double timeTolerance;
            public double stepSize;
            public double tEnd;
            public int resultFileIntervalTicks;
            [MarshalAs(UnmanagedType.LPStr)]
            public string resultFileName;
            public int options;
        }

		public partial class _c1da_ : IEnumerable, IDisposable
		{
			public enum _f33d8_
			{ 
				None					= 0, 
				PotentialShortCuts		= 1,
                GalvanicClusters		= 2,
				TriconnectorLoops		= 4,
				DigitalInputClusters	= 8,
				ParallelTriconnectors	= 16,
				All						= 255
			};

			public struct ComponentBit
			{
				public FTComponent component;
				public int bit;
				public long parameterId;
			}

			/// <summary>
			/// Enumerator - Iterate over the components of all circuits
			/// </summary>
			/// <returns>yield FTComponent</returns>
			public IEnumerator EnumerateComponents()
			{
				foreach(FTCircuit circuit in this._f531_)
				{
					foreach(FTComponent comp in circuit.Components)
					{
						yield return comp;
					}
				}
			}

			/// <summary>
			/// SimStateChangedDelegate - delegate used when sim state changes
			/// </summary>
			/// <param name="circuitId">circuit to change state</param>
			public delegate void SimStateChangedDelegate(long circuitId);

			#region SendChangedValues
			public void SendChangedValues()
			{
				// The lock on the worker serialises sends; if it is still busy the values stay
				// pending and are sent on a later cycle instead of queuing a second run.
				lock (this._f3390_)
				{
					if (this._f3390_.IsBusy)
					{
						this._f338e_ = true; //set the flag, values will be sent at the next cycle

						return;
					}

					// Cleared only when a send actually happens, so a skipped cycle leaves the
					// pending flag set.
					this._f338e_ = false;

					//prepare the output parameters
					List<int> _params = new List<int>(parameters.Count);
					List<double> values = new List<double>(parameters.Count);
					List<int> __params = new List<int>(parameters.Count);
					List<int> _values = new List<int>(parameters.Count);


					// Output parameters are never sent; only values the user can change go to the
					// engine.
					foreach (long _l in parameters.Keys)
					{
						_c166_._c167_._c194_ p = parameters[_l];

						if (p._f2d7d_ != _c166_._c167_._c194_._f2d7c_.Output)
						{
							if (p is _c166_._c167_.FTParameterReal)
							{
								// Real values are sent only when they differ from the last sent
								// value, and the cache is updated right after adding them so the
								// same value is not sent twice.
								if (p._f2def_() != LastValues[p])
								{
									_params.Add((int)_l);
									values.Add(((_c166_._c167_.FTParameterReal)p).GetMoUnitValue());
									LastValues[p] = p._f2def_();
								}
							}
							else if (p is _c166_._c167_.FTParameterInt)
							{
								//special fix for engine simulations
								if (this._f3399_)
								{
									if (p._f2def_() != LastValues[p])
									{
										__params.Add((int)_l);
										_values.Add(((_c166_._c167_.FTParameterInt)p)._f2de3_);
										LastValues[p] = p._f2def_();
									}
								}
								else
								{
									_params.Add((int)_l);
									values.Add((double)((_c166_._c167_.FTParameterInt)p)._f2de3_);
								}
							}
							else if (p is _c166_._c167_._c19a_)
							{
								//special fix for engine simulations
								if (this._f3399_)
								{
									if (p._f2def_() != LastValues[p])
									{
										__params.Add((int)_l);
										_values.Add(((_c166_._c167_._c19a_)p)._f2de2_ ? 1 : 0);
										LastValues[p] = p._f2def_();
									}
								}
								else
								{
									_params.Add((int)_l);
									values.Add(((_c166_._c167_._c19a_)p)._f2de2_ ? 1 : 0);
								}
							}
							else if (p is _c166_._c167_._c199_)
							{
								// A state value found in the mapping is sent as its mapped number;
								// any other state is treated as a tristate, "OPEN" as 0 and
								// everything else as 1.
								if (p._f2def_() != LastValues[p])
								{
									_params.Add((int)_l);
									string state = ((_c166_._c167_._c199_)p)._f2df7_;
									if (p.mo_value_mapping != null && p.mo_value_mapping.ContainsKey(state))
										values.Add((double)p.mo_value_mapping[state]);
									//if it is not a mapped value, it must be the tristate
									else
										values.Add((double)(state == "OPEN" ? 0 : 1));
									LastValues[p] = p._f2def_();
								}
							}
						}
					}

					// The current simulated time is passed by reference, so the engine call may
					// update it.
					this._f338b_ = this._f203b_;

					//check if any parameters should be updated
					if (this._f3399_)
						changeValues5(this._f28ff_, ref this._f338b_, _params.ToArray(), values.ToArray(), _params.Count, __params.ToArray(), _values.ToArray(), __params.Count);
					else
						changeValues(this._f3375_, ref this._f338b_, _params.ToArray(), values.ToArray(), _params.Count);

					DateTime now = DateTime.Now;
					TimeSpan st = now.Subtract(this._f3385_);

	                // The new target time is real elapsed time in seconds scaled by the speed
	                // factor, e.g. 2500 ms elapsed at factor 2 gives 5.0 simulated seconds.
	                this._f338b_ = st.TotalMilliseconds / 1000.0 * this._f3387_._f3346_;

	                if(!this._f338f_)
					{
						// If the target is more than 0.1 ahead of the current time, it is capped
						// at 1.1 times the last run duration so one cycle does not have to catch
						// up all lost time; e.g. a 50 ms run at factor 1 allows 0.055 s.
						if((this._f338b_ - this._f203b_) > 0.1)
						{
							//the run took too long so set the time manually to an achievable value - which is 1.1 the last runtime
							DateTime end = DateTime.Now;
							TimeSpan ts = end.Subtract(this._f3389_);

							this._f338b_ = this._f203b_ + (ts.TotalMilliseconds) * 1.1 / 1000.0 * this._f3387_._f3346_;
						}
						
						//if the time is to low, do not perform the simulation
						if ((this._f338b_ - this._f203b_) > this._f3393_)
						{
							this._f3459_(this._f338b_);
						}
					}
				}
			}
			#endregion
			#region InitParameters
			private void InitParameters()
			{
				List<int> _params = new List<int>(parameters.Count);
				List<double> values = new List<double>(parameters.Count);

				foreach (long _l in parameters.Keys)
				{
					_c166_._c167_._c194_ p = parameters[_l];
					// Each parameter is reset, and one that records samples is given this object's shared value; the two lists
					// built above are not sent.
					p.Reset();
					if (p._f20b9_ != null) p._f20b9_._f2db2_ = this._f2db2_;
				}
			}

            #endregion

            /// <summary>
            /// LogMessage class for buffering messages to be logged
            /// </summary>
            private class LogMessage
			{
				public string message;
				public string type;
				public LogMessage(string ms, FTConnector._c144_ lp)
				{
					message = ms;
					// A null source leaves the type null.
					if(lp != null)
						type = lp._f8e2_;
				}
			}

            /// <summary>
            /// FailMessage class for the fail message queue
            /// </summary>
            public class FailMessage
			{
				public string text;
				public bool general = false;
				public List<long> parameterIds = new List<long>();

				public FailMessage(string item, long param)
				{
					this.text = item;

					// An id of 0 marks a message that belongs to no parameter.
					if(param != 0)
					{
						if(this.parameterIds.Contains(param))
						{
							return; 
						}
						this.parameterIds.Add(param);
					}
					else
						this.general = true;
				}
			}

		}
    }
}
