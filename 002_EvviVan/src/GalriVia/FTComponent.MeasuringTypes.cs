/*
 * Defines, inside FTComponent, a fixed catalogue of measurement kinds with static lookup tables
 * keyed by it, along with a designating-system enum and three range-entry structs. Each
 * measurement kind in _ce7_ is tied to a connector count, a short code string, a tilde-prefixed
 * text key, a model unit and a display unit. MeasuringTypeMapping and MeasuringStringMapping are
 * exact inverses, so a code read as text can be turned into a _ce7_ and written back unchanged.
 * All tables are public static fields built once, when the type is first initialized. They are
 * read through the indexer, which throws KeyNotFoundException for a key that is not present.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace GalriVia
{
	/// <summary>
	/// FluidTestComponent.
	/// </summary>
	public partial class FTComponent:FTObject, IEnumerable
	{
		public partial class _c143_
		{
			/// <summary>
			/// Measurement kinds, numbered from None = 0 upward in declaration order, so Resistance
			/// is 24. Each member has an entry in all five dictionaries below, and a new member
			/// needs one in each of them or indexer lookups for it throw. The connector counts
			/// follow the kind: voltages, two-point power values, pressure difference and
			/// resistance take 2; currents, single pressures and flow values take 1; the
			/// three-phase lines values take 3.
			/// </summary>
			public enum _ce7_
			{
				/// <summary>
				/// None pairs with the empty code string, zero connectors and empty units, so
				/// parsing "" yields None.
				/// </summary>
				None,
				// Elektromos m√©rt√©si eredm√©nyek
				CurrentVoltage,
				/// <summary>
				/// Codes ending in rms2 map to the WithDC members and plain rms codes to the
				/// WithoutDC members: "U_rms2" gives RMSVoltageWithDC, while "U_rms" gives
				/// RMSVoltageWithoutDC.
				/// </summary>
				RMSVoltageWithDC,
				RMSVoltageWithoutDC,
				AverageVoltage,
				CurrentCurrent,
				RMSCurrentWithDC,
				RMSCurrentWithoutDC,
				AverageCurrent,

				/// <summary>
				/// Two-point power values carry the suffix :2 in their code, matching their
				/// connector count of 2; the three-phase counterparts use :3 and 3 connectors.
				/// </summary>
				EffectivePower,
				ApparentPower,
				ReactivePower,
				/// <summary>
				/// PowerFactor has an empty unit in both unit tables.
				/// </summary>
				PowerFactor,
				// TBN m√©rt√©si eredm√©nyek
				AbsolutePressure,
				/// <summary>
				/// RelativePressure shares the text key "~PhysicalPressure" with AbsolutePressure,
				/// so that key alone cannot tell them apart; only the codes p:A and p:R do.
				/// </summary>
				RelativePressure,
				PressureDifference,
				/// <summary>
				/// Hydraulic codes end in :H and pneumatic ones in :P; HydraulicFlow shares
				/// "~FluidicFlowRate" with PneumaticMassFlow, and HydraulicVolume shares
				/// "~PhysicalCumulativeFlow" with PneumaticMass.
				/// </summary>
				HydraulicFlow,
				HydraulicVolume,
				/// <summary>
				/// The two pneumatic members are the only ones whose model unit (g/s, g) differs
				/// from their display unit (l/min, l).
				/// </summary>
				PneumaticMassFlow,
				PneumaticMass,

				// TBN comp
				linesEffectivePower,
				/// <summary>
				/// Three-phase variants of the four power values; their text keys append
				/// "(~ElectricThreePhases)" to the two-point key.
				/// </summary>
				linesApparentPower,
				linesReactivePower,
				linesPowerFactor,
				Resistance
			}

			/// <summary>
			/// A FluidSimular előre tudja, hogy milyen nagyságú és milyen eszközökre van szüksége.
			/// 
			/// 0- nincs mérőeszköz
			/// 1- 1 aktuátor a szakasz végén és nem kell 2. aktuátor a szakasz elején
			/// 2- 2 aktuátor kell
			/// n - tetszőleges számú aktuátor a méréshez (egy szakaszon lévő komponens számának (n) csatlakozó pontja által igényelt aktuátorszám megadása)
			/// </summary>
			public static Dictionary<_ce7_, int>    usedConnectorsMapping   = new Dictionary<_ce7_,int>() 
															{ 
																{_ce7_.None, 0},
																
																{_ce7_.CurrentVoltage, 2},
																{_ce7_.RMSVoltageWithDC, 2},
																{_ce7_.RMSVoltageWithoutDC, 2},
																{_ce7_.AverageVoltage, 2},
																
																{_ce7_.CurrentCurrent, 1},
																{_ce7_.RMSCurrentWithDC, 1},
																{_ce7_.RMSCurrentWithoutDC, 1},
																{_ce7_.AverageCurrent, 1},
																
																{_ce7_.EffectivePower, 2},
																{_ce7_.ApparentPower, 2},
																{_ce7_.ReactivePower, 2},
																{_ce7_.PowerFactor, 2},
																
																{_ce7_.AbsolutePressure, 1},
																{_ce7_.RelativePressure, 1},
																{_ce7_.PressureDifference, 2},

																{_ce7_.HydraulicFlow, 1},
																{_ce7_.HydraulicVolume, 1},
																{_ce7_.PneumaticMassFlow, 1},
																{_ce7_.PneumaticMass, 1},
																
																{_ce7_.linesEffectivePower, 3},
																{_ce7_.linesApparentPower, 3},
																{_ce7_.linesReactivePower, 3},
																{_ce7_.linesPowerFactor, 3},
																
																{_ce7_.Resistance, 2}																
															};

			/// <summary>
			/// Parses a code string into a measurement kind. The default string comparer is exact
			/// and case-sensitive, so "P:2" gives EffectivePower while "p:A" gives
			/// AbsolutePressure. A bare "P" or a lowercase "u" is not found and makes the indexer
			/// throw; TryGetValue avoids the exception for unknown codes.
			/// </summary>
			public static Dictionary<string, _ce7_> MeasuringTypeMapping   = new Dictionary<string,_ce7_>() 
															{ 
																{"", _ce7_.None},
																
																{"U", _ce7_.CurrentVoltage},
																{"U_rms2", _ce7_.RMSVoltageWithDC},
																{"U_rms", _ce7_.RMSVoltageWithoutDC},
																{"U_mean", _ce7_.AverageVoltage},
																
																{"I", _ce7_.CurrentCurrent},
																{"I_rms2", _ce7_.RMSCurrentWithDC},
																{"I_rms", _ce7_.RMSCurrentWithoutDC},
																{"I_mean", _ce7_.AverageCurrent},
																
																{"P:2", _ce7_.EffectivePower},
																{"S:2", _ce7_.ApparentPower},
																{"Q:2", _ce7_.ReactivePower},
																{"cos_phi:2", _ce7_.PowerFactor},
																
																{"p:A", _ce7_.AbsolutePressure},
																{"p:R", _ce7_.RelativePressure},
																{"dp", _ce7_.PressureDifference},

																{"q:H", _ce7_.HydraulicFlow},
																{"V:H", _ce7_.HydraulicVolume},
																{"q:P", _ce7_.PneumaticMassFlow},
																{"V:P", _ce7_.PneumaticMass},
																
																{"P:3", _ce7_.linesEffectivePower},
																{"S:3", _ce7_.linesApparentPower},
																{"Q:3", _ce7_.linesReactivePower},
																{"cos_phi:3", _ce7_.linesPowerFactor},
																
																{"R", _ce7_.Resistance}
															};

			/// <summary>
			/// Inverse of MeasuringTypeMapping pair for pair, so
			/// MeasuringTypeMapping[MeasuringStringMapping[k]] equals k for each kind k. Changing a
			/// code in one table without the other breaks that round trip.
			/// </summary>
			public static Dictionary<_ce7_, string>    MeasuringStringMapping   = new Dictionary<_ce7_, string>() 
															{ 
																{_ce7_.None, ""},
																
																{_ce7_.CurrentVoltage, "U"},
																{_ce7_.RMSVoltageWithDC, "U_rms2"},
																{_ce7_.RMSVoltageWithoutDC, "U_rms"},
																{_ce7_.AverageVoltage, "U_mean"},
																
																{_ce7_.CurrentCurrent, "I"},
																{_ce7_.RMSCurrentWithDC, "I_rms2"},
																{_ce7_.RMSCurrentWithoutDC, "I_rms"},
																{_ce7_.AverageCurrent, "I_mean"},
																
																{_ce7_.EffectivePower, "P:2"},
																{_ce7_.ApparentPower, "S:2"},
																{_ce7_.ReactivePower, "Q:2"},
																{_ce7_.PowerFactor, "cos_phi:2"},
																
																{_ce7_.AbsolutePressure, "p:A"},
																{_ce7_.RelativePressure, "p:R"},
																{_ce7_.PressureDifference, "dp"},

																{_ce7_.HydraulicFlow, "q:H"},
																{_ce7_.HydraulicVolume, "V:H"},
																{_ce7_.PneumaticMassFlow, "q:P"},
																{_ce7_.PneumaticMass, "V:P"},
																
																{_ce7_.linesEffectivePower, "P:3"},
																{_ce7_.linesApparentPower, "S:3"},
																{_ce7_.linesReactivePower, "Q:3"},
																{_ce7_.linesPowerFactor, "cos_phi:3"},
																
																{_ce7_.Resistance, "R"}
															};

			/// <summary>
			/// Text keys per kind, each beginning with a tilde except the empty one for None.
			/// Several kinds share a key (pressure, flow rate, cumulative flow), so this table
			/// cannot be inverted back to a kind.
			/// </summary>
			public static Dictionary<_ce7_, string>    MeasuringTypeString   = new Dictionary<_ce7_, string>() 
															{ 
																{_ce7_.None, ""},
																
																{_ce7_.CurrentVoltage, "~ElectricVoltage (~OptionInstantaneousValue)"},
																{_ce7_.RMSVoltageWithDC, "~OptionRMS_voltage"},
																{_ce7_.RMSVoltageWithoutDC, "~OptionRMS_voltage_without_DC"},
																{_ce7_.AverageVoltage, "~ElectricVoltage (~MeanValue)"},
																
																{_ce7_.CurrentCurrent, "~ElectricCurrent (~OptionInstantaneousValue)"},
																{_ce7_.RMSCurrentWithDC, "~OptionRMS_current"},
																{_ce7_.RMSCurrentWithoutDC, "~OptionRMS_current_without_DC"},
																{_ce7_.AverageCurrent, "~ElectricCurrent (~MeanValue)"},
																
																{_ce7_.EffectivePower, "~PhysicalEffectivePower"},
																{_ce7_.ApparentPower, "~PhysicalApparentPower"},
																{_ce7_.ReactivePower, "~PhysicalReactivePower"},
																{_ce7_.PowerFactor, "~PhysicalPowerFactor cos φ"},
																
																{_ce7_.AbsolutePressure, "~PhysicalPressure"},
																{_ce7_.RelativePressure, "~PhysicalPressure"},
																{_ce7_.PressureDifference, "~PhysicalDifferentialPressure"},

																{_ce7_.HydraulicFlow, "~FluidicFlowRate"},
																{_ce7_.HydraulicVolume, "~PhysicalCumulativeFlow"},
																{_ce7_.PneumaticMassFlow, "~FluidicFlowRate"},
																{_ce7_.PneumaticMass, "~PhysicalCumulativeFlow"},
																
																{_ce7_.linesEffectivePower, "~PhysicalEffectivePower (~ElectricThreePhases)"},
																{_ce7_.linesApparentPower, "~PhysicalApparentPower (~ElectricThreePhases)"},
																{_ce7_.linesReactivePower, "~PhysicalReactivePower (~ElectricThreePhases)"},
																{_ce7_.linesPowerFactor, "~PhysicalPowerFactor cos φ (~ElectricThreePhases)"},
																
																{_ce7_.Resistance, "~ElectricResistance"}
															};

			/// <summary>
			/// Unit strings for the values as held. This table matches MeasuringDisplayUnitMapping
			/// except for the two pneumatic entries.
			/// </summary>
			public static Dictionary<_ce7_, string>    MeasuringMoUnitMapping   = new Dictionary<_ce7_, string>() 
															{ 
																{_ce7_.None, ""},
																
																{_ce7_.CurrentVoltage, "V"},
																{_ce7_.RMSVoltageWithDC, "V"},
																{_ce7_.RMSVoltageWithoutDC, "V"},
																{_ce7_.AverageVoltage, "V"},
																
																{_ce7_.CurrentCurrent, "A"},
																{_ce7_.RMSCurrentWithDC, "A"},
																{_ce7_.RMSCurrentWithoutDC, "A"},
																{_ce7_.AverageCurrent, "A"},
																
																{_ce7_.EffectivePower, "W"},
																{_ce7_.ApparentPower, "VA"},
																{_ce7_.ReactivePower, "var"},
																{_ce7_.PowerFactor, ""},
																
																{_ce7_.AbsolutePressure, "bar"},
																{_ce7_.RelativePressure, "bar"},
																{_ce7_.PressureDifference, "bar"},

																{_ce7_.HydraulicFlow, "l/min"},
																{_ce7_.HydraulicVolume, "l"},
																{_ce7_.PneumaticMassFlow, "g/s"},
																{_ce7_.PneumaticMass, "g"},
																
																{_ce7_.linesEffectivePower, "W"},
																{_ce7_.linesApparentPower, "VA"},
																{_ce7_.linesReactivePower, "var"},
																{_ce7_.linesPowerFactor, ""},
																
																{_ce7_.Resistance, "Ohm"}
															};

			/// <summary>
			/// Unit strings for display. They differ from MeasuringMoUnitMapping only for
			/// PneumaticMassFlow (l/min instead of g/s) and PneumaticMass (l instead of g); nothing
			/// in these tables converts values between those units.
			/// </summary>
			public static Dictionary<_ce7_, string>    MeasuringDisplayUnitMapping   = new Dictionary<_ce7_, string>() 
															{ 
																{_ce7_.None, ""},
																
																{_ce7_.CurrentVoltage, "V"},
																{_ce7_.RMSVoltageWithDC, "V"},
																{_ce7_.RMSVoltageWithoutDC, "V"},
																{_ce7_.AverageVoltage, "V"},
																
																{_ce7_.CurrentCurrent, "A"},
																{_ce7_.RMSCurrentWithDC, "A"},
																{_ce7_.RMSCurrentWithoutDC, "A"},
																{_ce7_.AverageCurrent, "A"},
																
																{_ce7_.EffectivePower, "W"},
																{_ce7_.ApparentPower, "VA"},
																{_ce7_.ReactivePower, "var"},
																{_ce7_.PowerFactor, ""},
																
																{_ce7_.AbsolutePressure, "bar"},
																{_ce7_.RelativePressure, "bar"},
																{_ce7_.PressureDifference, "bar"},

																{_ce7_.HydraulicFlow, "l/min"},
																{_ce7_.HydraulicVolume, "l"},
																{_ce7_.PneumaticMassFlow, "l/min"},
																{_ce7_.PneumaticMass, "l"},
																
																{_ce7_.linesEffectivePower, "W"},
																{_ce7_.linesApparentPower, "VA"},
																{_ce7_.linesReactivePower, "var"},
																{_ce7_.linesPowerFactor, ""},
																
																{_ce7_.Resistance, "Ohm"}
															};
		}

		/// <summary>
		/// Designating systems, valued from None = 0 through ISO1219_Old = 5 in declaration order,
		/// with Fluidics added as an alias.
		/// </summary>
		public enum DesignatingSystem
		{
			/// <summary>
			/// None.
			/// </summary>
			None,
			_e16b_,
			Electric,
			/// <summary>
			/// UserDefined.
			/// </summary>
			UserDefined,
			FreeInput,
			ISO1219_Old,
			/// <summary>
			/// Fluidics is a second name for _e16b_ with value 1, so the two compare equal and
			/// parsing either name yields the same value. A switch cannot have case labels for
			/// both.
			/// </summary>
			Fluidics = _e16b_
		}
		/// <summary>
		/// DelegateMethod.
		/// </summary>
		public delegate FTComponent GetAttributeDisplayObjectDelegate(string name_str);
		/// <summary>
		/// DelegateMethod.
		/// </summary>
		public delegate string GetParamValueDelegate(FTComponent comp, string param);
		/// <summary>
		/// Range entry whose unit is of type _f25fc_, with number and label to identify it and left
		/// and right to bound it. Because it is a struct, it is copied on assignment, so changing a
		/// field of a copy taken from a list or array leaves the stored entry unchanged. A default
		/// instance has number 0, a null label and both bounds at 0.
		/// </summary>
		public struct _s24_
		{
			/// <summary>
			/// Sorszám 
			/// </summary>
			public int			number;
			/// <summary>
			/// Paraméter neve 
			/// </summary>
			public string		label;
			/// <summary>
			/// Tartomány bal/alsó szélessége
			/// </summary>
			public double		left;
			/// <summary>
			/// Tartomány jobb/felső szélessége
			/// </summary>
			public double		right;
			/// <summary>
			/// Mértékegység
			/// </summary>
			public _f25fc_	unit;
		}
		/// <summary>
		/// Same fields as _s24_, but the unit is an FTUnitLength.
		/// </summary>
		public struct _s25_
		{
			/// <summary>
			/// Számozás 
			/// </summary>
			public int			number;
			/// <summary>
			/// Paraméter neve 
			/// </summary>
			public string		label;
			/// <summary>
			/// Tartomány bal/alsó szélessége
			/// </summary>
			public double		left;
			/// <summary>
			/// Tartomány jobb/felső szélessége
			/// </summary>
			public double		right;
			/// <summary>
			/// Mértékegység
			/// </summary>
			public FTUnitLength	unit;
		}
		/// <summary>
		/// Field-for-field identical to _s25_. Being distinct types, the two cannot be assigned to
		/// each other without copying each field.
		/// </summary>
		public struct _s26_
		{
			/// <summary>
			/// Számozás 
			/// </summary>
			public int			number;
			/// <summary>
			/// Paraméter neve 
			/// </summary>
			public string		label;
			/// <summary>
			/// Tartomány bal/alsó szélessége
			/// </summary>
			public double		left;
			/// <summary>
			/// Tartomány jobb/felső szélessége
			/// </summary>
			public double		right;
			/// <summary>
			/// Mértékegység
			/// </summary>
			public FTUnitLength	unit;
		}
	}
}
