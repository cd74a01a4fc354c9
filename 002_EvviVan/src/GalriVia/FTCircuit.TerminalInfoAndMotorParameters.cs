/*
 * Keeps terminal designations in step with their terminal strips and estimates electrical and
 * mechanical parameters for several motor models. UpdateTerminalInfo first collects the strips,
 * either from every qualifying circuit of the project or only from the given components. It then
 * zeroes strip entries whose terminal ID is listed more than once, copies each strip's designation
 * and number onto the matching terminals, and relinks terminal assignment diagram tables to their
 * strips. The DC and universal motor helpers call a solver; if it fails, they retry with a guessed
 * current and then sweep the no-load/rated speed ratio. Asynchronous-motor results come from six
 * solver variants run on parallel threads and are cached by key, filled either directly or by a
 * shared BackgroundWorker.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using Microsoft.Win32;
using System.IO;
using System.Numerics;
using System.Threading;
namespace GalriVia
{
    public partial class FTCircuit
    {
        //==================================================================
        public static FTCircuit._cee_<FTComponent> UpdateTerminalInfo(FTCircuit._cee_<FTComponent> comps, FTCircuit ref_circ, bool inTerminalStrips, //ref_circ - circuit, which components are calculated, inTerminalStrips - in terminal strips
          FTProject prj, Hashtable connectors, ref bool modified, 
          SharedResources._c11f_ settings, BackgroundWorker worker)
        {
            // Any exception is swallowed by the empty catch below. The method then returns comps
            // with whatever changes were already made.
            try
            {
                // Connectors are fetched only when the caller passes none. The project lookup is
                // used when the project has _f32a9_; otherwise the circuit's own lookup is used.
                if(connectors==null)
                    if(prj!=null && prj._f32a9_!=null)
                        connectors=prj._f2133_(ref_circ); //get connectors hashtable from connected circuits
                    else connectors=ref_circ._f2133_();

                // These four values of the reference circuit serve two purposes: they are the
                // format tuple for strips when there is no project, and they are the reference
                // arguments passed to _f2a8d_ when a formatted terminal number is built.
                DesignationFormat ref_df=ref_circ._f213d_(prj);                
                string ref_s=ref_circ._f2143_(prj);                
                string ref_b=ref_circ._f2144_(prj);                
                string ref_m=ref_circ._f2145_(prj);

                // Each key is a strip component. Each value is object[4] {DesignationFormat, s, b,
                // m} taken from the circuit that owns the strip.
                Hashtable termStrips = new Hashtable(); //termstrips with names, number formats, etc.
                // Project path: strips are gathered from every circuit of prj._f32a9_ whose
                // _f2020_ is false, not only from comps.
                if(prj !=null && prj._f32a9_ != null && prj._f32a9_._f20b8_(ref_circ))
                {
                    foreach(FTCircuit c in prj._f32a9_) if(!c._f2020_)
                        {
                            // Nothing has been modified yet at this point, so a cancel returns
                            // comps untouched.
                            if(worker != null && worker.CancellationPending)
                                return comps;
                            //look for termstrips
                            if(c.Components!= null)
                            {
                                // The tuple is built lazily, at most once per circuit and only if
                                // the circuit has a strip. All strips of one circuit share the
                                // same array instance.
                                object[] df=null;
                                foreach(FTComponent comp in c.Components) if(comp._f26c6_==FTObject.ObjectType.TerminalStrip)
                                    {
                                        if(df==null)
                                        {
                                            DesignationFormat c_fd=c._f213d_(prj);
                                            string c_s=c._f2143_(prj);
                                            string c_b=c._f2144_(prj);
                                            string c_m=c._f2145_(prj);

                                            df=new object[]{c_fd,c_s,c_b,c_m};
                                        }
                                        // Hashtable.Add throws on a duplicate key. A strip seen
                                        // twice would therefore end the whole method through the
                                        // outer catch.
                                        termStrips.Add(comp,df);
                                    }
                            }
                        }
                }
                else
                {
                    // Without a project, only strips inside comps are considered, and they all use
                    // the reference circuit's format tuple.
                    object[] df=new object[]{ref_df,ref_s,ref_b,ref_m};
                    foreach(FTComponent obj in comps) if(obj._f26c6_==FTObject.ObjectType.TerminalStrip)
                            termStrips.Add(obj,df);
                }

                // This table is shared across all strips, so ownership goes to the first strip
                // seen for each terminal ID, in Hashtable enumeration order. Example: if strip A
                // lists terminal 17 and strip B later lists it too, only B gets 17 in
                // duplicateTerminals, and A's entry is left alone.
                Hashtable terminalOwners = new Hashtable(); //numbers of terminals with component IDs
                Hashtable duplicateTerminals = new Hashtable(); //termstrips (ID) with terminals (numbers) existing 1+ times
                Hashtable stripDuplicates;
                foreach(FTComponent term_st in termStrips.Keys)
                    if(term_st.TerminalStrip!=null && term_st.TerminalStrip.terminals!=null)
                    {                        
                        // Entries with _f7c_ <= 0 are skipped. This includes entries already
                        // zeroed by the cleaning step.
                        foreach(FTComponent._c13b_._c13c_ st_term in term_st.TerminalStrip.terminals)
                            if(st_term._f7c_>0)
                                if(terminalOwners.ContainsKey(st_term._f7c_))
                                {//this terminal exists two or more times in the terminal strip -> div. component in table -> mark this group of terminals to ignore
                                    if(!duplicateTerminals.ContainsKey(term_st.ID))
                                        duplicateTerminals.Add(term_st.ID,new Hashtable());
                                    stripDuplicates=(Hashtable)duplicateTerminals[term_st.ID];
                                    if(!stripDuplicates.ContainsKey(st_term._f7c_))
                                        stripDuplicates.Add(st_term._f7c_,true);
                                }
                                else terminalOwners[st_term._f7c_]=term_st;
                    }

                // Cleaning only touches strips inside comps. Strips gathered from other circuits
                // may appear in duplicateTerminals but are never altered here.
                Dictionary<long, FTComponent> cleanedStrips=new Dictionary<long, FTComponent>();
                foreach(FTComponent term_st in comps)
                    if(term_st._f26c6_==FTObject.ObjectType.TerminalStrip
                        && term_st.TerminalStrip!=null && term_st.TerminalStrip.terminals!=null)
                        if(duplicateTerminals.ContainsKey(term_st.ID))//0-range cleaning term ids when group of terminals is indivisible
                        {
                            // trms holds the duplicated terminal IDs of this strip. Every entry
                            // with such an ID is cleared, including its first occurrence when that
                            // occurrence is in the same strip.
                            Hashtable trms=(Hashtable)duplicateTerminals[term_st.ID];
                            // index is the 1-based position over all entries of the strip, not
                            // only the cleared ones. For example, if the third entry is cleared,
                            // it gets _f2a9e_ = "3".
                            int index=0;
                            foreach(FTComponent._c13b_._c13c_ st_term in term_st.TerminalStrip.terminals)
                            {
                                index++;
                                if(trms.ContainsKey(st_term._f7c_))
                                {
                                    // The matching loop below compares _f7c_ with terminal IDs. A
                                    // zeroed entry therefore no longer links to its former
                                    // terminal.
                                    st_term._f7c_=0;
                                    st_term._f2a9f_=true;
                                    st_term._f95_=null;
                                    st_term._f2a9e_=index.ToString();//_f2a9e_ is expected to be normally empty, so this hack is OK
                                    // The chained assignment flags the strip as changed and also
                                    // reports the change to the caller through the ref flag.
                                    term_st.changed=modified=true;
                                    // The cleaned instance is stored by ID so the matching loop
                                    // below uses it instead of a project-side copy with the same
                                    // ID.
                                    cleanedStrips[term_st.ID]=term_st;
                                }
                            }
                        }

                // Every strip is searched for every terminal. The break below only leaves the
                // entry loop, so if a terminal appears in several strips, the last one in
                // Hashtable order overwrites the earlier values.
                foreach(FTComponent term in comps)
                    if(term._f26c6_==FTObject.ObjectType.Terminal)
                    {
                        foreach(FTComponent term_st in termStrips.Keys)
                        {
                            // termStrips keys from the project may be different objects than those
                            // in comps. Swapping to the cleaned instance makes zeroed entries take
                            // effect, while the format tuple is still read with the original key
                            // term_st.
                            FTComponent term_st2 = term_st;
                            if(cleanedStrips.ContainsKey(term_st2.ID))
                                term_st2=cleanedStrips[term_st2.ID];
                            if(term_st2.TerminalStrip!=null && term_st2.TerminalStrip.terminals!=null)
                                foreach(FTComponent._c13b_._c13c_ st_term in term_st2.TerminalStrip.terminals)
                                    if(st_term._f7c_==term.ID)
                                    {//terminal term_st2.designation has number included in the strip from formated terminal
                                        // Terminal data is created on demand for terminals that
                                        // have none.
                                        if(term.Terminal==null)
                                            term.Terminal=new FTComponent._c13a_();
                                        term.Terminal._f2a99_=term_st2.designation;
                                        // When _f2a86_._f2a7f_ is set, the number is formatted by
                                        // _f2a8d_ from the owning circuit's tuple plus the
                                        // reference circuit's strings. Otherwise the plain strip
                                        // designation is used.
                                        if(term_st2._f2a86_._f2a7f_)
                                        {
                                            object[] fd=(object[])termStrips[term_st];
                                            DesignationFormat fd2=(DesignationFormat)fd[0];
                                            string s=(string)fd[1];
                                            string b=(string)fd[2];
                                            string m=(string)fd[3];
                                            term.Terminal._f2a9b_=term_st2._f2a8d_(fd2,term_st2._f2a86_._f2431_, s,b,m, ref_s,ref_b,ref_m);
                                        }
                                        else term.Terminal._f2a9b_=term_st2.designation;
                                        term.Terminal._f2a9c_ = term_st2.DKI._f2aac_(settings);

                                        // The attribute is written only when it is missing or
                                        // differs. This way, modified flips only on a real change.
                                        string storedDesignation=term.GetAttributeValue(FTConst._f2fa5_);
                                        if(storedDesignation == null || storedDesignation != term.Terminal._f2a9b_)
                                        {
                                            term.SetAttribute(FTConst._f2fa5_,term.Terminal._f2a9b_,"");
                                            term.changed=modified=true;
                                        }
                                        break;
                                    }
                        }
                    }

                // Each table has its own try/catch, so a failure on one table skips it and the
                // loop moves on to the next.
                foreach(FTComponent table in comps)
                    try
                    {
                        if(table._f26c6_ == FTObject.ObjectType.Table &&
                          table.GraphProps.text_box != null &&
                          table.GraphProps.text_box.TerminalAssignmentDiagram != null)
                        {
                            _cf7_ diagram=table.GraphProps.text_box.TerminalAssignmentDiagram;
                            // A positive linked ID found in connectors refreshes the stored
                            // designation from that component. Otherwise, including when the ID is
                            // missing from connectors, the table is relinked by matching its
                            // designation to a strip.
                            if(diagram._f20af_ > 0 && connectors.ContainsKey(diagram._f20af_))
                            {
                                if(connectors[diagram._f20af_] is FTComponent)
                                    diagram._f65b_ = ((FTComponent)connectors[diagram._f20af_]).designation;
                            }
                            else
                                if(!String.IsNullOrEmpty(diagram._f65b_))
                                {
                                    // The first strip with an equal designation, in Hashtable
                                    // order, supplies the new ID.
                                    foreach(FTComponent term_st in termStrips.Keys)
                                        if(term_st.designation==diagram._f65b_)
                                        {
                                            diagram._f20af_=term_st.ID;
                                            break;
                                        }
                                }
                        }
                    }
                    catch{}
            }
            catch {}
            // The same collection that came in is returned, with its components updated in place.
            return comps;
        }
        //==================================================================
        public static double EstimateMomentOfInertia(double P_out_ref, double P)
        {
            // Linear baseline: for example, P_out_ref = 500 gives m = 500/250*0.001 = 0.002. It is
            // also the fallback when a fitted value is not positive.
            double m = P_out_ref / 250.0 * 0.001;
            double J0 = m;
            // Above 200 the baseline is replaced by a quadratic in P. With P = 2 and P_out_ref =
            // 500: (−0.0012+0.0068−0.0045)*0.5 + (0.00016−0.001+0.0007) = 0.00055 − 0.00014 =
            // 0.00041.
            if(P_out_ref > 200)
                J0 = (-3.0e-4 * P * P + 3.4e-3 * P - 4.5e-3) * P_out_ref / 1000.0 +
                     4.0e-5 * P * P - 5.0e-4 * P + 7.0e-4;
            // Above 7000 this formula overrides the previous one. With P = 2 and P_out_ref =
            // 10000: 0.0116*10 − 0.0129 = 0.1031.
            if(P_out_ref > 7000)
                J0 = (0.0008 * P * P + 0.0001 * P + 0.0082) * P_out_ref / 1000.0 -
                     0.0001 * P * P - 0.0009 * P - 0.0107;
            // Zero or negative fits fall back to m. A P_out_ref of zero or less therefore returns
            // m, which is not positive either.
            if(J0 > 0) return J0;
            return m;
        }
        //==================================================================
        public static int GetUniversalMotorParameters(ref int error, ref double timeoutInSecAndElapsedTime,
           int voltageType,
           double P_out_ref, double rpm_ref, double n0_nN, double U_ref, double i_ref,
           double freq, double UAC_UDC,
           out double R, out double L_af, out double L, out double B_m, out double C_m, out double J,
           out bool n0Adjusted, out bool currentAdjusted, out double recommended_n0_nN, out double recommended_i)
        {
            // Flags and recommendations start cleared. They are set only on the retry path that
            // succeeds, or by the current switch in the sweep.
            currentAdjusted = n0Adjusted = false;
            recommended_n0_nN = recommended_i = 0;
            // Example: P_out_ref = 900 gives sqrt(1000)/100000 ≈ 3.16e-4. The same formula is used
            // by all four motor helpers and passed to the solver.
            C_m = Math.Sqrt(P_out_ref + 100) / 100000.0;
            J = P_out_ref / 300 * 1e-4;
            double inertiaFactor = 2.0;
            // Inertia always uses the fixed factor 2.0. It does not depend on the solver outcome.
            J = EstimateMomentOfInertia(P_out_ref, inertiaFactor);

            // A return code of 0 is treated as success, and any other value triggers the retries.
            int ret = getParameterOf_UniversalMotor(voltageType, P_out_ref, rpm_ref, n0_nN,
                                      U_ref, i_ref, freq, UAC_UDC,
                                      C_m, out R, out L_af, out L, out B_m);
            if(ret != 0)
            {
                // Guessed current is 1.3 times P/U. For example, 500 W at 230 V gives ≈ 2.83 A,
                // and with voltageType 1 it is raised by 1.5 to ≈ 4.24 A. U_ref of zero yields an
                // infinite or NaN guess.
                double i_new = P_out_ref / U_ref * 1.3;
                if(voltageType == 1)
                    i_new *= 1.5;   //AC - more current then
                ret = getParameterOf_UniversalMotor(voltageType, P_out_ref, rpm_ref, n0_nN,
                                          U_ref, i_new, freq, UAC_UDC,
                                          C_m, out R, out L_af, out L, out B_m);
                if(ret == 0)
                {
                    currentAdjusted = true;
                    recommended_i = i_new;
                    return ret;
                }
                // Pass 0 sweeps the ratio with the caller's current. Pass 1 switches to the
                // guessed current, marking it as recommended, and sweeps again.
                for(int n = 0; n < 2; n++)
                {
                    if(n == 1)
                    {
                        i_ref = i_new;
                        currentAdjusted = true;
                        recommended_i = i_ref;
                    }
                    // The ratio runs from 1.1 upward in steps of 0.1 while it stays below 10, so
                    // floating-point accumulation can report values such as 1.2000000000000002.
                    // The first ratio that succeeds is returned.
                    for(double ratio = 1.1; ratio < 10; ratio += 0.1)
                    {//try to optimize n0/nN
                        ret = getParameterOf_UniversalMotor(voltageType, P_out_ref, rpm_ref, ratio,
                                                  U_ref, i_ref, freq, UAC_UDC,
                                                  C_m, out R, out L_af, out L, out B_m);
                        if(ret == 0)
                        {
                            n0Adjusted = true;
                            recommended_n0_nN = ratio;
                            return ret;
                        }
                    }
                }
            }
            // If every attempt fails, the outputs and code come from the last sweep call.
            // currentAdjusted and recommended_i stay set from pass 1.
            return ret;
        }
        //==================================================================
        public static int GetPermanentMagnetMotorParameters(ref int error, ref double timeout,
           double P_out_ref, double rpm_ref, double n0_nN, double U_ref, double i_ref,
           out double R_a, out double k, out double B_m, out double C_m, out double J,
           out bool n0Adjusted, out bool currentAdjusted, out double recommended_n0_nN, out double recommended_i)
        {
            // Same retry strategy as the universal motor: the caller's values, then the guessed
            // current, then two ratio sweeps. There is no AC current multiplier here.
            currentAdjusted = n0Adjusted = false;
            recommended_i = recommended_n0_nN = 0;
            C_m = Math.Sqrt(P_out_ref + 100) / 100000.0;
            J = P_out_ref / 300 * 1e-4;
            double inertiaFactor = 2.0;
            J = EstimateMomentOfInertia(P_out_ref, inertiaFactor);

            int ret = getParameterOf_DC_Motor_PermanentMagnet(P_out_ref, rpm_ref, n0_nN,
                                      U_ref, i_ref,
                                      C_m, out R_a, out k, out B_m);
            if(ret != 0)
            {
                // Example: 300 W at 24 V gives 300/24*1.3 = 16.25 A.
                double i_new = P_out_ref / U_ref * 1.3;
                ret = getParameterOf_DC_Motor_PermanentMagnet(P_out_ref, rpm_ref, n0_nN,
                                          U_ref, i_new,
                                          C_m, out R_a, out k, out B_m);
                if(ret == 0)
                {
                    currentAdjusted = true;
                    recommended_i = i_new;
                    return ret;
                }
                // Pass 1 keeps the guessed current for all later sweep calls, so a successful
                // sweep there reports both adjustments.
                for(int n = 0; n < 2; n++)
                {
                    if(n == 1)
                    {
                        i_ref = i_new;
                        recommended_i = i_ref;
                        currentAdjusted = true;
                    }
                    for(double ratio = 1.1; ratio < 10; ratio += 0.1)
                    {//try to optimize n0/nN
                        ret = getParameterOf_DC_Motor_PermanentMagnet(P_out_ref, rpm_ref, ratio,
                                                  U_ref, i_ref,
                                                  C_m, out R_a, out k, out B_m);
                        if(ret == 0)
                        {
                            n0Adjusted = true;
                            recommended_n0_nN = ratio;
                            return ret;
                        }
                    }
                }
            }
            // On total failure, the last sweep's code and outputs are returned, with the current
            // flagged as adjusted.
            return ret;
        }
        //==================================================================
        public static int GetShuntMotorParameters(ref int error, ref double timeout,
           double P_out_ref, double rpm_ref, double n0_nN,
           double U_a_ref, double i_a_ref,
           double U_f_ref, double i_f_ref,
           out double R_f, out double R_a, out double L_af, out double B_m, out double C_m, out double J,
           out bool n0Adjusted, out bool invalid_a_i, out bool invalid_f_i, out double recommended_n0_nN, out double recommended_a_i, out double recommended_f_i)
        {
            // invalid_a_i and invalid_f_i report which of the armature and field currents were
            // replaced by guesses.
            invalid_a_i = invalid_f_i = n0Adjusted = false;
            recommended_n0_nN = recommended_a_i = recommended_f_i = 0;
            C_m = Math.Sqrt(P_out_ref + 100) / 100000.0;
            J = P_out_ref / 300 * 1e-4;
            double inertiaFactor = 2.0;
            J = EstimateMomentOfInertia(P_out_ref, inertiaFactor);

            int ret = getParameterOf_DC_ShuntMotor(P_out_ref, rpm_ref, n0_nN,
                                      U_a_ref, i_a_ref,
                                      U_f_ref, i_f_ref,
                                      C_m, out R_f, out R_a, out L_af, out B_m);
            if(ret != 0)
            {
                // Armature guess is 1.3·P/U_a, and field guess is 1.3·P/U_f/6. For example, 600 W
                // with U_a = U_f = 200 V gives 3.9 A and 0.65 A.
                double i_a_new = P_out_ref / U_a_ref * 1.3;
                double i_f_new = P_out_ref / U_f_ref / 6 * 1.3;

                // The retries come in a fixed order: the field guess alone, then the armature
                // guess alone, then both. The first that succeeds is returned.
                ret = getParameterOf_DC_ShuntMotor(P_out_ref, rpm_ref, n0_nN, U_a_ref, i_a_ref, U_f_ref, i_f_new, C_m, out R_f, out R_a, out L_af, out B_m);
                if(ret == 0)
                {
                    invalid_f_i = true;
                    recommended_f_i = i_f_new;
                    return ret;
                }
                ret = getParameterOf_DC_ShuntMotor(P_out_ref, rpm_ref, n0_nN, U_a_ref, i_a_new, U_f_ref, i_f_ref, C_m, out R_f, out R_a, out L_af, out B_m);
                if(ret == 0)
                {
                    invalid_a_i = true;
                    recommended_a_i = i_a_new;
                    return ret;
                }
                ret = getParameterOf_DC_ShuntMotor(P_out_ref, rpm_ref, n0_nN, U_a_ref, i_a_new, U_f_ref, i_f_new, C_m, out R_f, out R_a, out L_af, out B_m);
                if(ret == 0)
                {
                    invalid_a_i = invalid_f_i = true;
                    recommended_a_i = i_a_new;
                    recommended_f_i = i_f_new;
                    return ret;
                }

                // Pass 0 sweeps with the original currents. Pass 1 swaps in the field guess, and
                // pass 2 also swaps in the armature guess, because the field change from pass 1 is
                // kept.
                for(int n = 0; n < 3; n++)
                {
                    if(n == 1)
                    {
                        i_f_ref = i_f_new;
                        invalid_f_i = true;
                        recommended_f_i = i_f_new;
                    }
                    if(n == 2)
                    {
                        i_a_ref = i_a_new;
                        invalid_a_i = true;
                        recommended_a_i = i_a_new;
                    }
                    for(double ratio = 1.1; ratio < 10; ratio += 0.1)
                    {
                        ret = getParameterOf_DC_ShuntMotor(P_out_ref, rpm_ref, ratio,
                                                  U_a_ref, i_a_ref,
                                                  U_f_ref, i_f_ref,
                                                  C_m, out R_f, out R_a, out L_af, out B_m);
                        if(ret == 0)
                        {
                            n0Adjusted = true;
                            recommended_n0_nN = ratio;
                            return ret;
                        }
                    }
                }
            }
            // If everything fails, both invalid flags remain true and the outputs come from the
            // last sweep call.
            return ret;
        }
        //==================================================================
        public static int GetSeriesMotorParameters(ref int error, ref double timeout,
            double P_out_ref, double rpm_ref, double n0_nN,
           double U_a_ref, double i_a_ref,
           out double R_f, out double R_a, out double L_af, out double B_m,
           out double C_m, out double J, 
           out bool n0Adjusted, out bool currentAdjusted, out double recommended_n0_nN, out double recommended_a_i)
        {
            // Same retry scheme as the permanent-magnet motor, applied to the armature current
            // only.
            currentAdjusted = n0Adjusted = false;
            recommended_n0_nN = recommended_a_i = 0;
            C_m = Math.Sqrt(P_out_ref + 100) / 100000.0;
            J = P_out_ref / 300 * 1e-4;
            double inertiaFactor = 2.0;
            J = EstimateMomentOfInertia(P_out_ref, inertiaFactor);

            int ret = getParameterOf_DC_SeriesMotor(P_out_ref, rpm_ref, n0_nN, U_a_ref, i_a_ref,
                                  C_m, out R_f, out R_a, out L_af, out B_m);
            if(ret != 0)
            {
                // Example: 1000 W at 220 V gives 1000/220*1.3 ≈ 5.91 A.
                double i_new = P_out_ref / U_a_ref * 1.3;
                ret = getParameterOf_DC_SeriesMotor(P_out_ref, rpm_ref, n0_nN, U_a_ref, i_new,
                                  C_m, out R_f, out R_a, out L_af, out B_m);
                if(ret == 0)
                {
                    currentAdjusted = true;
                    recommended_a_i = i_new;
                    return ret;
                }
                // The second pass repeats the ratio sweep with the guessed current, and
                // currentAdjusted stays true even if it also fails.
                for(int n = 0; n < 2; n++)
                {
                    if(n == 1)
                    {
                        i_a_ref = i_new;
                        currentAdjusted = true;
                        recommended_a_i = i_a_ref;
                    }
                    for(double ratio = 1.1; ratio < 10; ratio += 0.1)
                    {//try to optimize n0/nN
                        ret = getParameterOf_DC_SeriesMotor(P_out_ref, rpm_ref, ratio,
                                                  U_a_ref, i_a_ref,
                                                  C_m, out R_f, out R_a, out L_af, out B_m);
                        if(ret == 0)
                        {
                            n0Adjusted = true;
                            recommended_n0_nN = ratio;
                            return ret;
                        }
                    }
                }
            }
            // On failure, the code and outputs are those of the final sweep call.
            return ret;
        }

        //async calculation with cache +++++++++++++++++++++++++++++++++++++++++++++++++++++++
        private static void AsyncMotorWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // The argument layout must match the array built in getAsyncMotorParams: key,
                // connection type, then nine doubles in that order.
                object[] args = (object[])e.Argument;
                string id = (string)args[0];
                int connectionType = (int)args[1];
                double P_ref = (double)args[2];
                double U_ref = (double)args[3];
                double freq = (double)args[4];
                double n_ref = (double)args[5];
                double n0_nN = (double)args[6];
                double i_ref = (double)args[7];
                double cosPhi_ref = (double)args[8];
                double eta_ref = (double)args[9];

                int error = 0;
                double timeoutInSecAndElapsedTime = 100.0;
                // The current directory is process-wide. Other threads see SharedResources._f2592_
                // until the previous directory is restored after the calculation.
                string wd = Directory.GetCurrentDirectory();
                Directory.SetCurrentDirectory(SharedResources._f2592_);
                // This runs at BelowNormal priority with no worker, so the calculation cannot be
                // cancelled from here.
                int result = FTCircuit.getAsyncMotorParamsBG(ref error, ref timeoutInSecAndElapsedTime,
                                connectionType, P_ref, U_ref,
                                freq, n_ref, n0_nN,
                                i_ref, cosPhi_ref, eta_ref,
                                out double P, out double R_s, out double R_r, out double L_ls, out double L_lr, out double L_ms,
                                out double B_m, out double C_m, out double J,
                                out bool invalid_n0, out bool invalid_i, out bool invalid_cosPhi,
                                out double recommended_rpm, out double recommended_i, out double recommended_cosPhi,
                                System.Threading.ThreadPriority.BelowNormal, null);
                Directory.SetCurrentDirectory(wd);
                // Only the shared error flag decides whether a result is cached. A nonzero result
                // code is cached too and is replayed on later lookups.
                if(error == 0)
                {
                    _c108_ rec = new _c108_(id, result,
                                       P, R_s, R_r, L_ls, L_lr, L_ms, B_m, C_m, J,
                                       invalid_n0, invalid_i, invalid_cosPhi,
                                       recommended_rpm, recommended_i, recommended_cosPhi);
                    // The key is checked again under the lock because the foreground path may have
                    // stored the same key in the meantime. The first stored record is kept.
                    lock(AsyncMotorCache)
                    {
                        if(!FTCircuit.AsyncMotorCache.ContainsKey(rec._f237b_))
                            FTCircuit.AsyncMotorCache.Add(rec._f237b_, rec);
                    }
                }
            }
            catch
            {
                e.Result = null;
            }
        }

        public static int getAsyncMotorParams(string key,
           ref int error, ref double timeout_,
           int connectionType,
           double P_ref, double U_ref,
           double freq, double n_ref, double n0_nN,
           double i_ref, double cosPhi_ref, double eta_ref,
           out double P, out double R_s, out double R_r, out double L_ls, out double L_lr, out double L_ms,
           out double B_m, out double C_m, out double J,
           out bool invalid_n0, out bool invalid_i, out bool invalid_cosPhi,
           out double recommended_rpm, out double recommended_i, out double recommended_cosPhi,
           bool inBackground, BackgroundWorker worker)
        {
            // Outputs are zeroed first, so a deferred or failed request returns zeros with -10.
            P = R_s = R_r = L_ls = L_lr = L_ms = B_m = C_m = J = 0;
            invalid_n0 = invalid_i = invalid_cosPhi = false;
            recommended_rpm = recommended_i = recommended_cosPhi = 0;
            try
            {
                // The cache lookup and the worker start share the lock, so two callers cannot both
                // create the worker.
                lock(AsyncMotorCache)
                {
                    // On a cache hit the stored values are copied out and the stored code is
                    // returned, without any recalculation.
                    if(AsyncMotorCache.ContainsKey(key))
                    {
                        _c108_ r = AsyncMotorCache[key];
                        P = r._f2379_;
                        R_s = r.R_s;
                        R_r = r.R_r;
                        L_ls = r.L_ls;
                        L_lr = r.L_lr;
                        L_ms = r.L_ms;
                        B_m = r.B_m;
                        C_m = r.C_m;
                        J = r.J;
                        invalid_n0 = r._f22ea_;
                        invalid_i = r._f22eb_;
                        invalid_cosPhi = r._f22ec_;
                        recommended_rpm = r._f237a_;
                        recommended_i = r._f237c_;
                        recommended_cosPhi = r._f237d_;
                        return r.result;
                    }
                    // A single shared BackgroundWorker is created lazily and its DoWork handler is
                    // attached once.
                    if(FTCircuit._f2375_ == null)
                    {
                        FTCircuit._f2375_ = new BackgroundWorker();
                        FTCircuit._f2375_.DoWork += new DoWorkEventHandler(AsyncMotorWorker_DoWork);
                    }
                    // If the worker is busy, the request is simply not queued. The caller gets -10
                    // and has to ask again once the cache may hold the key.
                    if(inBackground && !FTCircuit._f2375_.IsBusy)
                        FTCircuit._f2375_.RunWorkerAsync(new object[]{key,connectionType,P_ref,U_ref,freq,n_ref,
                              n0_nN,i_ref,cosPhi_ref,eta_ref});
                }

                // The synchronous path computes outside the lock so that cache lookups by other
                // callers are not blocked meanwhile.
                if(!inBackground)
                {
                    int result = FTCircuit.getAsyncMotorParamsBG(ref error, ref timeout_,
                                connectionType, P_ref, U_ref,
                                freq, n_ref, n0_nN,
                                i_ref, cosPhi_ref, eta_ref,
                                out P, out R_s, out R_r, out L_ls, out L_lr, out L_ms,
                                out B_m, out C_m, out J,
                                out invalid_n0, out invalid_i, out invalid_cosPhi,
                                out recommended_rpm, out recommended_i, out recommended_cosPhi,
                                System.Threading.ThreadPriority.Normal, worker);
                    // As in the background handler, results are cached only when the shared error
                    // stays 0.
                    if(error == 0)
                    {
                        _c108_ rec = new _c108_(key, result,
                                       P, R_s, R_r, L_ls, L_lr, L_ms, B_m, C_m, J,
                                       invalid_n0, invalid_i, invalid_cosPhi,
                                       recommended_rpm, recommended_i, recommended_cosPhi);
                        lock(AsyncMotorCache)
                        {
                            if(!FTCircuit.AsyncMotorCache.ContainsKey(key))
                                FTCircuit.AsyncMotorCache.Add(key, rec);
                        }
                    }
                    return result;
                }
            }
            catch { }
            // -10 means either the work was deferred to the background or an exception occurred.
            return -10;
        }

        public static unsafe int getAsyncMotorParamsBG(ref int error, ref double timeout_,
           int connectionType,
           double P_ref, double U_ref,
           double freq, double n_ref, double n0_nN,
           double i_ref, double cosPhi_ref, double eta_ref,
           out double P, out double R_s, out double R_r, out double L_ls, out double L_lr, out double L_ms,
           out double B_m, out double C_m, out double J,
           out bool invalid_n0, out bool invalid_i, out bool invalid_cosPhi,
           out double recommended_rpm, out double recommended_i, out double recommended_cosPhi,
           System.Threading.ThreadPriority priority, BackgroundWorker worker)
        {
            int t = 0;
            int result;
            // error is pinned so that its address can be handed to all six thread contexts, which
            // share it together with the terminate value t.
            fixed(int* errorPtr = &error)
            {
                // The six variants differ only in three arguments: i_ref or -1, cosPhi_ref or -1,
                // and the last flag. r1 keeps both given values with the flag false, and r4
                // replaces both with -1 with the flag false.
                _c107_ r1 = new _c107_(null, 0, 0, 0, 0, 0, 0, 0, 0, timeout_, connectionType, P_ref, U_ref, freq, n_ref, n0_nN, i_ref, cosPhi_ref, eta_ref, false);
                _c107_ r14 = new _c107_(null, 0, 0, 0, 0, 0, 0, 0, 0, timeout_, connectionType, P_ref, U_ref, freq, n_ref, n0_nN, -1, cosPhi_ref, eta_ref, true);
                _c107_ r2 = new _c107_(null, 0, 0, 0, 0, 0, 0, 0, 0, timeout_, connectionType, P_ref, U_ref, freq, n_ref, n0_nN, -1, cosPhi_ref, eta_ref, false);
                _c107_ r24 = new _c107_(null, 0, 0, 0, 0, 0, 0, 0, 0, timeout_, connectionType, P_ref, U_ref, freq, n_ref, n0_nN, i_ref, -1, eta_ref, false);
                _c107_ r34 = new _c107_(null, 0, 0, 0, 0, 0, 0, 0, 0, timeout_, connectionType, P_ref, U_ref, freq, n_ref, n0_nN, -1, -1, eta_ref, true);
                _c107_ r4 = new _c107_(null, 0, 0, 0, 0, 0, 0, 0, 0, timeout_, connectionType, P_ref, U_ref, freq, n_ref, n0_nN, -1, -1, eta_ref, false);

                // Outputs are preset from r1 before any thread runs.
                P = r1.P;
                R_s = r1.R_s;
                R_r = r1.R_r;
                L_ls = r1.L_ls;
                L_lr = r1.L_lr;
                L_ms = r1.L_ms;
                B_m = r1.B_m;
                C_m = r1.C_m;
                J = r1.J;
                {
                    _c109_ c1 = new _c109_();
                    c1._f2371_ = r1;
                    c1._f1579_ = errorPtr;
                    c1.terminate = &t;
                    // Each context gets a distinct _f2399_ value from 6 down to 1, paired with one
                    // variant.
                    c1._f2399_ = 6;
                    c1._f2398_ = worker;
                    _c109_ c2 = new _c109_();
                    c2._f2371_ = r24;
                    c2._f1579_ = errorPtr;
                    c2.terminate = &t;
                    c2._f2399_ = 5;
                    c2._f2398_ = worker;
                    _c109_ c3 = new _c109_();
                    c3._f2371_ = r14;
                    c3._f1579_ = errorPtr;
                    c3.terminate = &t;
                    c3._f2399_ = 4;
                    c3._f2398_ = worker;
                    _c109_ c4 = new _c109_();
                    c4._f2371_ = r34;
                    c4._f1579_ = errorPtr;
                    c4.terminate = &t;
                    c4._f2399_ = 3;
                    c4._f2398_ = worker;
                    _c109_ c5 = new _c109_();
                    c5._f2371_ = r2;
                    c5._f1579_ = errorPtr;
                    c5.terminate = &t;
                    c5._f2399_ = 2;
                    c5._f2398_ = worker;
                    _c109_ c6 = new _c109_();
                    c6._f2371_ = r4;
                    c6._f1579_ = errorPtr;
                    c6.terminate = &t;
                    c6._f2399_ = 1;
                    c6._f2398_ = worker;
                    // All six variants run concurrently at the requested priority. The Joins below
                    // wait for every thread, so the total time is that of the slowest one.
                    Thread z1 = new Thread(test_async);
                    z1.Priority = priority;
                    Thread z2 = new Thread(test_async);
                    z2.Priority = priority;
                    Thread z3 = new Thread(test_async);
                    z3.Priority = priority;
                    Thread z4 = new Thread(test_async);
                    z4.Priority = priority;
                    Thread z5 = new Thread(test_async);
                    z5.Priority = priority;
                    Thread z6 = new Thread(test_async);
                    z6.Priority = priority;
                    z1.Start(c1);
                    z2.Start(c3);
                    z3.Start(c5);
                    z4.Start(c2);
                    z5.Start(c4);
                    z6.Start(c6);
                    z1.Join();
                    z2.Join();
                    z3.Join();
                    z4.Join();
                    z5.Join();
                    z6.Join();
                    // The preferred order is r1, r24, r14, r34, r2, r4, and the first with result
                    // 0 wins. invalid_n0 always comes from r1, while the i and cosPhi flags
                    // describe the chosen variant. If all fail, r4 is used with both flags set.
                    _c107_ best_r = r1;
                    int best_result = c1._f82f_;
                    invalid_n0 = best_r._f22ea_;
                    invalid_i = best_r._f22eb_;
                    invalid_cosPhi = best_r._f22ec_;
                    if(best_result != 0)
                    {
                        invalid_cosPhi = true;
                        best_r = r24;
                        best_result = c2._f82f_;
                    }
                    if(best_result != 0)
                    {
                        invalid_i = true;
                        invalid_cosPhi = false;
                        best_r = r14;
                        best_result = c3._f82f_;
                    }
                    if(best_result != 0)
                    {
                        invalid_i = true;
                        invalid_cosPhi = true;
                        best_r = r34;
                        best_result = c4._f82f_;
                    }
                    if(best_result != 0)
                    {
                        invalid_i = true;
                        invalid_cosPhi = false;
                        best_r = r2;
                        best_result = c5._f82f_;
                    }
                    if(best_result != 0)
                    {
                        invalid_i = true;
                        invalid_cosPhi = true;
                        best_r = r4;
                        best_result = c6._f82f_;
                    }
                    P = best_r.P;
                    R_s = best_r.R_s;
                    R_r = best_r.R_r;
                    L_ls = best_r.L_ls;
                    L_lr = best_r.L_lr;
                    L_ms = best_r.L_ms;
                    B_m = best_r.B_m;
                    C_m = best_r.C_m;
                    J = best_r.J;
                    recommended_rpm = best_r.rpm_ref;
                    recommended_i = best_r.i_ref;
                    // The recommended power factor is the ratio of the chosen variant's _f22e7_ to
                    // its _f239f_.
                    recommended_cosPhi = best_r._f22e7_ / best_r._f239f_;
                    result = best_result;
                }
                // _f2316_ is called on every variant only after the chosen values have been copied
                // out.
                r1._f2316_();
                r14._f2316_();
                r2._f2316_();
                r24._f2316_();
                r34._f2316_();
                r4._f2316_();
                // A nonzero shared error from any thread overrides the chosen result with -1.
                if(error != 0) return -1;
                return result;
            }
        }

        //capacitor motor cache

        private static void CapacitorMotorWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Argument order must match the array given to this worker: key, then P, U_ref,
                // R_s, n_ref, freq, i_ref, cosPhi_ref.
                object[] args = (object[])e.Argument;
                string id = (string)args[0];
                double P = (double)args[1];
                double U_ref = (double)args[2];
                double R_s = (double)args[3];
                double n_ref = (double)args[4];
                double freq = (double)args[5];
                double i_ref = (double)args[6];
                double cosPhi_ref = (double)args[7];

                int error = 0;
                double timeoutInSecAndElapsedTime = 100.0;
                string wd = Directory.GetCurrentDirectory();
                // The directory is switched for the calculation and restored afterwards, as in the
                // asynchronous-motor worker. Other threads see the change meanwhile.
                Directory.SetCurrentDirectory(SharedResources._f2592_);
                int result = FTCircuit.getCapacitorMotorParamsBG(ref error, ref timeoutInSecAndElapsedTime,
                                P, U_ref, R_s, n_ref,
                                freq, i_ref,
                                cosPhi_ref,
                                out double R_r, out double L_ls, out double L_lr, out double L_ms,
                                out double B_m, out double rpm_ref, out double calc_i, out double E_Rm, out double eta_ref,
                                out bool invalid_n0, out bool invalid_i,
                                out double recommended_n0, out double phase,
                                System.Threading.ThreadPriority.BelowNormal, null);
                Directory.SetCurrentDirectory(wd);
                // Only the shared error flag gates caching, and an already present key keeps its
                // first record.
                if(error == 0)
                {
                    _c10a_ rec = new _c10a_(id, result,
                                       R_r, L_ls, L_lr, L_ms,
                                       B_m, rpm_ref, calc_i, E_Rm, eta_ref,
                                       invalid_n0, invalid_i,
                                       recommended_n0, phase);
                    lock(CapacitorMotorCache)
                    {
                        if(!FTCircuit.CapacitorMotorCache.ContainsKey(rec._f237b_))
                            FTCircuit.CapacitorMotorCache.Add(rec._f237b_, rec);
                    }
                }
            }
            catch
            {
                e.Result = null;
            }
        }
    }
}
