/*
 * Wires ports of selected components to aligned neighbours on unselected components, and provides
 * static update passes that refresh designation codes, reference ids, terminal and cable
 * connection data and relation links across a component collection. _f268_ groups ports by rounded
 * X (vertical pass) or rounded Y (horizontal pass), pairs neighbours in each sorted group, and
 * draws a line only when a thin strip between the two ports overlaps no component rectangle. The
 * collection passes share a Hashtable of objects keyed by ID, which is fetched through
 * prj._f109e_(table) when the caller passes null. They report edits through a ref bool changed
 * flag and return the collection they were given, except _f12b0_, which returns null when
 * cancelled. Several of them check a BackgroundWorker between items, and several swallow
 * exceptions in empty catch blocks, so a failure stops or skips work without reaching the caller.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;

namespace GalriVia
{
    public partial class FTTableController
    {
        // 将各元件连接到母线线
        public bool _f268_(bool pneu_hor, bool pneu_ver, bool el_hor, bool el_ver)
        {
            // ret becomes true as soon as one line is drawn. Any exception is swallowed by the
            // empty catch below, so lines drawn before a failure remain and ret still reports
            // them.
            bool ret = false;
            try
            {
                // 取所有组件的区域集合, 从中将较大的排除
                List<_se_> comp_rects = new List<_se_>();
                // Only components whose _f15bb_ is true contribute a rectangle, shrunk with
                // Inflate(-2.0, -2.0). These rectangles are the obstacles that a new straight
                // connection must not overlap. Port collection below scans every component in
                // _f30a_ regardless of _f15bb_.
                foreach(FTComponent comp in _f30a_)
                {
                    if ( comp._f15bb_==false ) continue;
                    _se_ rect = comp._f138f_._f140e_();
                    rect.Inflate(-2.0, -2.0);
                    comp_rects.Add(rect); 
                }
                // With no eligible rectangle the method returns false at once. This also
                // guarantees that index 0 exists in tmp_high, tmp_low, tmp_left and tmp_right
                // further down.
                if (comp_rects.Count < 1) return false;
                
                // The vertical pass connects ports that share a column. The horizontal pass below
                // mirrors it with the axes swapped, and both passes may run in one call.
                if (pneu_ver || el_ver)
                {
                    // 以 x 坐标为关键字, 分类存储所有元件上各气路/电路的端点
                    Dictionary<int, List<_c9c_>> vert_points = new Dictionary<int, List<_c9c_>>(this._f30a_.Count * 5);
                    foreach (FTComponent comp in this._f30a_)
                    {
                        List<_c9c_> ports = comp._f1616_();
                        foreach (_c9c_ port in ports)
                        {
                            // && binds tighter than ||, so this reads as (pneu_ver and a Pneumatic
                            // port) or (el_ver and an Electric port). Ports of any other _febf_
                            // kind are never bucketed.
                            if (pneu_ver && port._febf_ == _c84_._f13ce_.Pneumatic
                                || el_ver && port._febf_ == _c84_._f13ce_.Electric)
                            {
                                PointD pt = port.Center;
                                int x = (int)Math.Round(pt.X);
                                if (! vert_points.ContainsKey(x))
                                {
                                    vert_points.Add(x, new List<_c9c_>());
                                }
                                vert_points[x].Add(port);
                            }
                        }
                    }

                    // 排序
                    List<_se_> tmp_high = new List<_se_>(comp_rects);
                    List<_se_> tmp_low = new List<_se_>(comp_rects);
                    tmp_high.Sort(new _c79_());
                    tmp_low.Sort(new _c7a_());
                    // Midpoint between the Left of tmp_high's first rectangle and the Right of
                    // tmp_low's first rectangle, truncated to int. For example, 10 and 290 give
                    // 150. Columns left of it are tested against tmp_high, the others against
                    // tmp_low.
                    int center = (int)( ( tmp_high[0].Left + tmp_low[0].Right ) / 2.0);
                    foreach (int x in vert_points.Keys)
                    {
                        List<_c9c_> ports = vert_points[x];
                        // After sorting with _c78_, only adjacent entries are paired, so a port is
                        // never linked to one two places away in the same column.
                        ports.Sort(new _c78_());

                        // 1, 取相邻两点, 如果同类且相距较近的, 连接之
                        // 2, 向两个方向偏移一点, 以免和选择区域边界线重合
                        for (int i = 1; i < ports.Count; i++)
                        {
                            _c9c_ last_port = ports[i - 1];
                            _c9c_ port = ports[i];
                            // Both ports must be of the same _febf_ kind, so pneumatic and
                            // electric ports are never joined.
                            if (last_port._febf_ != port._febf_) continue;
                            // Together with the next test, this requires exactly one of the two
                            // components to be in the Selected state. A pair where neither or both
                            // are selected is skipped.
                            if (last_port.component._f138f_.state != FTComponent._c87_.State.Selected
                                && port.component._f138f_.state != FTComponent._c87_.State.Selected)
                                continue;
                            if (last_port.component._f138f_.state == FTComponent._c87_.State.Selected 
                                && port.component._f138f_.state == FTComponent._c87_.State.Selected)
                                continue;
                            // A port that already has a connection is never given a second one by
                            // this method.
                            if (last_port.connection != null || port.connection != null) continue;
                            if (last_port.component == port.component) continue;
                            // The pair is skipped only when both components are of kind _e67_. An
                            // _e67_ component next to another kind can still be connected.
                            if (last_port.component._f13cf_ == _c84_._f13cd_._e67_
                                && port.component._f13cf_ == _c84_._f13cd_._e67_) continue;  // 端子不需要自动连线
                            
                            // The earlier port in the sorted pair must report Bottom or Center
                            // from _f163b_, and the later one Top or Center. Any other facing,
                            // such as Left or Right, rules the pair out.
                            _c9c_.Pos pos_last = last_port._f163b_();
                            _c9c_.Pos pos = port._f163b_();
                            if ( pos_last != _c9c_.Pos.Bottom && pos_last != _c9c_.Pos.Center ) continue;
                            if ( pos!=_c9c_.Pos.Top && pos != _c9c_.Pos.Center ) continue;

                            // The test strip is 2 wide, centred on x, and spans from 6 past the
                            // first port to 6 before the second. For ports at Y=100 and Y=160 on
                            // x=200 this gives (199, 106, 2, 48). Ports fewer than 12 apart give a
                            // negative height, for example -4 for Y=100 and Y=108. How that strip
                            // compares is then up to _se_.IntersectsWith.
                            _se_ cmp_rect = new _se_(x - 1, last_port.Center.Y + 6, 2, 
                                    port.Center.Y - last_port.Center.Y - 12);
                            
                            // intersect stays true while no obstacle overlaps the strip and
                            // becomes false on the first overlap. Only a true value lets the
                            // connection be drawn.
                            bool intersect = true;
                            if ( x < center )
                            {
                                foreach (_se_ tmp_rect in tmp_high)
                                {
                                    // The early break relies on the _c79_ order: once a
                                    // rectangle's Left lies beyond the strip's Right, every later
                                    // rectangle in tmp_high is treated as doing the same.
                                    if (tmp_rect.Left > cmp_rect.Right) break; // 以下区域不存在相交部分
                                    if (tmp_rect.IntersectsWith(cmp_rect))
                                    {
                                        intersect = false;
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                foreach (_se_ tmp_rect in tmp_low)
                                {
                                    // This mirrors the left-side scan. The _c7a_ order of tmp_low
                                    // lets the loop stop at the first rectangle whose Right lies
                                    // before the strip's Left.
                                    if (tmp_rect.Right < cmp_rect.Left) break; // 以下区域不存在相交部分
                                    if (tmp_rect.IntersectsWith(cmp_rect))
                                    {
                                        intersect = false;
                                        break;
                                    }
                                }
                            }

                            if (intersect)
                            {
                                // 确定偏移量
                                if (!_cc1_._f1854_(last_port.Center.X, port.Center.X))
                                {
                                    // Worked example: last_port at (100.3, 50) and port at (99.8,
                                    // 90) give h_offset -0.5 and v_offset 40. The points are then
                                    // (0,0), (0,20), (-0.5,20) and (-0.5,40), so the sideways step
                                    // sits halfway along the run.
                                    double h_offset = port.Center.X - last_port.Center.X;
                                    double v_offset = port.Center.Y - last_port.Center.Y;
                                    PointD[] offset_points = new PointD[]{
                                        new PointD(0, 0),
                                        new PointD(0, v_offset / 2 ),
                                        new PointD(h_offset , v_offset / 2 ),
                                        new PointD(h_offset , v_offset )
                                    };
                                    // _f1645_ builds a _c80_ from last_port to port through these
                                    // points, and _f13a9_ is then called on the result before the
                                    // loop moves on.
                                    _c80_ line = last_port._f1645_(port, offset_points);
                                    line._f13a9_();
                                }
                                else
                                {
                                    _c80_ line = last_port._f1645_(port, new PointD[]{
                                        new PointD(0, 0),
                                        new PointD(0, port.Center.Y - last_port.Center.Y)
                                    });
                                    line._f13a9_();
                                }
                                // ret is only ever set to true here, so the method returns true
                                // once at least one pair has been connected in either pass.
                                ret = true;
                            }
                        }

                    }

                }

                // In the horizontal pass, ports are bucketed by rounded Y and ordered with _c77_.
                // Pairs need Right or Center, then Left or Center, and the test strip is 2 high
                // instead of 2 wide.
                if (pneu_hor || el_hor)
                {
                    // 以 y 坐标为关键字, 分类存储所有元件上各气路/电路的端点
                    Dictionary<int, List<_c9c_>> hori_points = new Dictionary<int, List<_c9c_>>(this._f30a_.Count * 5);
                    foreach (FTComponent comp in this._f30a_)
                    {
                        List<_c9c_> ports = comp._f1616_();
                        foreach (_c9c_ port in ports)
                        {
                            if (pneu_hor && port._febf_ == _c84_._f13ce_.Pneumatic
                                || el_hor && port._febf_ == _c84_._f13ce_.Electric)
                            {
                                PointD pt = port.Center;
                                int y = (int)Math.Round(pt.Y);
                                if (!hori_points.ContainsKey(y))
                                {
                                    hori_points.Add(y, new List<_c9c_>());
                                }
                                hori_points[y].Add(port);
                            }
                        }
                    }

                    // 排序
                    List<_se_> tmp_left = new List<_se_>(comp_rects);
                    List<_se_> tmp_right = new List<_se_>(comp_rects);
                    tmp_left.Sort(new _c7b_());
                    tmp_right.Sort(new _c7c_());
                    // The horizontal counterpart of center, taken from the Top of tmp_left[0] and
                    // the Bottom of tmp_right[0]. For example, 20 and 380 give 200. Rows above it
                    // are tested against tmp_left, the others against tmp_right.
                    int middle = (int)((tmp_left[0].Top + tmp_right[0].Bottom) / 2.0);
                    foreach (int y in hori_points.Keys)
                    {
                        List<_c9c_> ports = hori_points[y];
                        ports.Sort(new _c77_());

                        // 取相邻两点, 如果同类且相距较近的, 连接之
                        for (int i = 1; i < ports.Count; i++)
                        {
                            _c9c_ last_port = ports[i - 1];
                            _c9c_ port = ports[i];
                            // Pair filters are identical to the vertical pass: same kind, exactly
                            // one component selected, both ports free, different components, and
                            // not both of kind _e67_.
                            if (last_port._febf_ != port._febf_) continue;
                            if (last_port.component._f138f_.state != FTComponent._c87_.State.Selected
                                    && port.component._f138f_.state != FTComponent._c87_.State.Selected)
                                continue;
                            if ( last_port.component._f138f_.state == FTComponent._c87_.State.Selected
                                    && port.component._f138f_.state == FTComponent._c87_.State.Selected)
                                continue;
                            if (last_port.connection != null || port.connection != null) continue;
                            if (last_port.component == port.component) continue;
                            if (last_port.component._f13cf_ == _c84_._f13cd_._e67_
                                && port.component._f13cf_ == _c84_._f13cd_._e67_) continue;  // 端子不需要自动连线
                            _c9c_.Pos pos_last = last_port._f163b_();
                            _c9c_.Pos pos = port._f163b_();
                            if (pos_last != _c9c_.Pos.Right && pos_last != _c9c_.Pos.Center) continue;
                            if (pos != _c9c_.Pos.Left && pos != _c9c_.Pos.Center) continue;
                            // For ports at X=40 and X=100 on row y=75 this gives (46, 74, 48, 2).
                            // As in the vertical pass, ports fewer than 12 apart produce a
                            // negative width.
                            _se_ cmp_rect = new _se_( last_port.Center.X + 6, y - 1,
                                port.Center.X - last_port.Center.X - 12, 2);
                            bool intersect = true;

                            if (y < middle)
                            {
                                foreach (_se_ tmp_rect in tmp_left)
                                {
                                    // The early break relies on the _c7b_ order of tmp_left; the
                                    // scan over tmp_right below relies on _c7c_ in the same way.
                                    if (tmp_rect.Top > cmp_rect.Bottom) break; // 以下区域不存在相交部分
                                    if (tmp_rect.IntersectsWith(cmp_rect))
                                    {
                                        intersect = false;
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                foreach (_se_ tmp_rect in tmp_right)
                                {
                                    if (tmp_rect.Bottom < cmp_rect.Top) break; // 以下区域不存在相交部分
                                    if (tmp_rect.IntersectsWith(cmp_rect))
                                    {
                                        intersect = false;
                                        break;
                                    }
                                }
                            }

                            if (intersect)
                            {
                                // When the two Y values differ by _cc1_._f1854_, the dog-leg goes
                                // across half of h_offset, then by the full v_offset, then across
                                // the rest. For a pair from (40, 75.2) to (100, 74.9), the points
                                // are (0,0), (30,0), (30,-0.3) and (60,-0.3).
                                if (!_cc1_._f1854_(last_port.Center.Y, port.Center.Y))
                                {
                                    double h_offset = port.Center.X - last_port.Center.X;
                                    double v_offset = port.Center.Y - last_port.Center.Y;

                                    PointD[] offset_points = new PointD[]{
                                        new PointD(0, 0),
                                        new PointD(h_offset / 2, 0 ),
                                        new PointD(h_offset / 2, v_offset ),
                                        new PointD(h_offset ,v_offset )
                                    };
                                    _c80_ line = last_port._f1645_(port, offset_points);
                                    line._f13a9_();
                                }
                                else
                                {
                                    _c80_ line = last_port._f1645_(port, new PointD[]{
                                        new PointD(0, 0),
                                        new PointD( port.Center.X - last_port.Center.X, 0)
                                    });
                                    line._f13a9_();
                                }
                                ret = true;
                            }
                        }

                    }
                }
            }
            catch
            {

            }
            // Exceptions inside either pass are swallowed, so a false result can mean either no
            // suitable pair or a failure before the first line was drawn.
            return ret;
        }

        // 更新表格中各项元件的器件代号属性
        public static _c65_<FTComponent> _f12a4_(_c65_<FTComponent> comps, FTTableController table, 
                FTProject prj, Hashtable objects, Hashtable references, ref bool changed, BackgroundWorker worker)
        {
            // This pass only ever sets changed to true and never clears it. Any exception ends the
            // loop silently, and comps is still returned with the edits made so far.
            try
            {
                foreach (FTComponent comp in comps)
                {
                    // Components whose _f15cf_._f15c8_ is false are left untouched by this pass.
                    if (comp._f15cf_._f15c8_ == false) continue;

                    //  对于设定了连编引用的, 根据连编引用更换器件代号
                    if (worker != null && worker.CancellationPending)
                    {
                        // On cancellation the partly updated collection is returned. Components
                        // not yet visited keep their old values.
                        return comps;
                    }

                    // A positive _f49f_ that is present in objects takes the first branch, which
                    // rewrites the code from the referenced component. A zero, negative or unknown
                    // id takes the else branch, which tries to rebuild _f49f_ from the current
                    // code.
                    long reference_id = comp._f15cf_._f49f_;
                    if (reference_id > 0 && objects.ContainsKey(reference_id))
                    {
                        object reference_obj = objects[reference_id];
                        // Only an FTComponent entry is used. Any other object under that id leaves
                        // this component unchanged.
                        if (reference_obj is FTComponent)
                        {
                            FTComponent reference_comp = (FTComponent)reference_obj;

                            // The table owning a referenced component is looked up under the
                            // negated id. A null entry skips the update. An entry of another type
                            // makes the cast throw, and the outer catch then ends the whole pass.
                            FTTableController reference_table = (FTTableController)objects[-reference_id];
                            if (reference_table != null)
                            {
                                string sheet_code = reference_comp.designation;
                                // _f12db_ derives the new code from the referenced component's
                                // designation and both tables. changed is raised only when that
                                // result differs from the stored _f15bf_.
                                string unset = _f12db_(table, prj, reference_comp, reference_table, sheet_code);

                                // 更改器件代号
                                if (unset != comp._f15cf_._f15bf_)
                                {
                                    comp._f15cf_._f15bf_ = unset;
                                    changed = true;
                                }
                            }
                        }
                    }
                    else
                    {
                        // 如果相关联的器件代号为空, 则不采取任何动作
                        if (string.IsNullOrEmpty(comp._f15cf_._f15bf_)) continue;

                        // 如果未产生连编引用, 则根据器件代号重新生成连编引用
                        List<_c84_._c85_> refers = (List<_c84_._c85_>)references[comp._f15cf_._f15bf_+_cbf_._f181d_];
                        // The lookup key is the current _f15bf_ followed by _cbf_._f181d_. The
                        // first reference whose _f13d1_ maps to an FTComponent sets _f49f_ to that
                        // component's ID. This branch does not raise changed.
                        if (refers != null && refers.Count > 0)
                        {
                            foreach(_c84_._c85_ refer in refers)
                            {
                                if (objects.ContainsKey(refer._f13d1_) && objects[refer._f13d1_] is FTComponent)
                                {
                                    FTComponent reference_comp = (FTComponent)objects[refer._f13d1_];
                                    comp._f15cf_._f49f_ = reference_comp.ID;
                                    break;
                                }
                            }
                        }
                    }

                }
            }
            catch
            {

            }
            return comps;
        }

        // 更新端子排的管脚
        public static _c65_<FTComponent> _f12a2_(_c65_<FTComponent> comps,
            FTTableController table, bool all_sheets, FTProject prj, Hashtable objects, ref bool changed, 
            Dictionary<string, string> translations, BackgroundWorker worker)
        {
            try
            {
                // When objects is null it is fetched from prj, so prj must not be null in that
                // case. It is also needed later for the three-value lookups.
                if (objects == null)
                {
                    objects = prj._f109e_(table);
                }
                // terminals maps each component of kind _e69_ to a four-element array holding its
                // sheet's format, additional text, language and about strings. Later steps read
                // these by index 0 to 3.
                Hashtable terminals = new Hashtable();

                // 取得用于替代的定义段字符串
                if (prj != null && prj._f10da_ != null && prj._f10da_._f10c8_(table))
                {
                    // 如果更新所有张页, 则按张页分类, 收录所有端子
                    foreach (FTTableController sheet in prj._f10da_)
                    {
                        // When prj._f10da_._f10c8_(table) is true, terminals are gathered from
                        // every sheet in prj._f10da_, each with its own sheet settings. Otherwise
                        // only comps are scanned, using this table's settings.
                        if (sheet._f30a_ == null) continue;
                        DesignationFormat format = sheet._f119f_(prj);
                        string additional = sheet._f11a3_(prj);
                        string lang = sheet._f11a4_(prj);
                        string about = sheet._f11a5_(prj);
                        object[] exts = new object[] { format, additional, lang, about };

                        foreach (FTComponent comp in sheet._f30a_)
                        {
                            if (comp._f13cf_ == _c84_._f13cd_._e69_)
                            {
                                // Hashtable.Add throws on a duplicate key. A component seen twice
                                // would end the pass through the outer catch before any terminal
                                // is reset.
                                terminals.Add(comp, exts);
                            }
                        }
                    }
                }
                else
                {
                    // 如果仅更新当前张页, 则收录当前张页下所有端子
                    DesignationFormat format = table._f119f_(prj);
                    string additional = table._f11a3_(prj);
                    string lang = table._f11a4_(prj);
                    string about = table._f11a5_(prj);
                    object[] exts = new object[] { format, additional, lang, about };
                    foreach (FTComponent comp in comps)
                    {
                        if (comp._f13cf_ == _c84_._f13cd_._e69_)
                        {
                            terminals.Add(comp, exts);
                        }
                    }
                }

                // 根据连接对象生成端子连接
                Hashtable used = new Hashtable();
                // used maps each connection id to the first terminal owner that claims it.
                // skip_dets maps a component ID to a Hashtable of ids that were already claimed
                // when this component reached them. Which owner counts as first follows Hashtable
                // enumeration order, which does not follow sheet order.
                Hashtable skip_dets = new Hashtable();

                // 取得所有终端(母线排/端排/线缆)的连线集
                foreach (FTComponent comp in terminals.Keys)
                {
                    if (comp._e69_ == null || comp._e69_.terminals == null) continue;
                    foreach (FTComponent._c95_._c96_ term in comp._e69_.terminals)
                    {
                        // A _f65_ of zero or below means no connection and is neither claimed nor
                        // checked.
                        if (term._f65_ > 0)
                        {
                            if (used.ContainsKey(term._f65_))
                            {
                                // 如果相同的连接线已经被使用, 则置为空
                                if (!skip_dets.ContainsKey(comp.ID)) skip_dets.Add(comp.ID, new Hashtable());
                                Hashtable skip_det = (Hashtable)skip_dets[comp.ID];
                                if (!skip_det.ContainsKey(term._f65_))
                                {
                                    skip_det.Add(term._f65_, true);
                                }
                                continue;
                            }

                            used[term._f65_] = comp;
                        }
                    }
                }

                // 根据连接对象集, 生成端子连接情况
                foreach (FTComponent comp in comps)
                {
                    // Only components in comps are reset. Terminal owners from other sheets take
                    // part in the claiming above but are not modified here.
                    if (comp._f13cf_ == _c84_._f13cd_._e69_
                        && comp._e69_ != null && comp._e69_.terminals != null
                        && skip_dets.ContainsKey(comp.ID))
                    {

                        Hashtable skip_det = (Hashtable)skip_dets[comp.ID];
                        // term_cnt is the one-based position of the terminal in its list. A reset
                        // terminal gets this position as text in _f15e3_, so the third terminal
                        // gets "3".
                        int term_cnt = 0;
                        foreach (FTComponent._c95_._c96_ term in comp._e69_.terminals)
                        {
                            term_cnt ++;
                            // Matching is by id, so every terminal of this component carrying a
                            // skipped id is reset. This includes an earlier terminal that made the
                            // first claim when the same id appears twice in one list. For example,
                            // ids [7, 7] on one owner put 7 in its skip set, and both entries are
                            // cleared.
                            if (skip_det.ContainsKey(term._f65_))
                            {
                                // 可能连线对象已经不存在, 所以这里改为 0
                                term._f65_ = 0; 
                                term._f15e4_ = true;
                                term._f7f_ = null;
                                term._f15e3_ = term_cnt.ToString();

                                changed = true;
                            }
                        }
                    }
                }

                // 对于母线排上指定的连接线, 尝试搜索对应的连接对象
                foreach (FTComponent comp in comps)
                {
                    // This step fills the _e68_ data of each _e68_-kind component from the
                    // terminal that points at it.
                    if (comp._f13cf_ != _c84_._f13cd_._e68_) continue;
                    foreach (FTComponent owner_comp in terminals.Keys)
                    {
                        if (owner_comp._e69_ == null || owner_comp._e69_.terminals == null) continue;
                        foreach (FTComponent._c95_._c96_ term in owner_comp._e69_.terminals)
                        {
                            // A terminal points at this component when its _f65_ equals the
                            // component's ID. The break below leaves only the current owner's
                            // terminal list, so a later owner pointing at the same component
                            // overwrites _f15e0_ and _f15e1_.
                            if (term._f65_ == comp.ID)
                            {
                                // The _c94_ holder is created on first use. A component no
                                // terminal points to keeps a null _e68_.
                                if (comp._e68_ == null)
                                {
                                    comp._e68_ = new FTComponent._c94_();
                                }

                                // term 是端子排的一项端子, comp 是相连的母线排

                                // 如果对应的端子排已经设置了连编引用, 则统一设置为端子排的器件代号与相应端子号
                                if (owner_comp._f15cf_._f15c8_)
                                {
                                    // 使用这个端子对象的器件代码
                                    object[] exts = (object[])terminals[owner_comp];
                                    // These are the four settings stored for this owner when
                                    // terminals was built. They are used to compose the code
                                    // through _f15d4_ instead of taking the plain designation.
                                    DesignationFormat format = (DesignationFormat)exts[0];
                                    string additional = (string)exts[1];
                                    string langs = (string)exts[2], about = (string)exts[3];
                                    comp._e68_._f15e0_ = owner_comp._f15d4_(format, additional, langs, about);
                                }
                                else
                                {
                                    // ... 否则, 以器件代号为准
                                    comp._e68_._f15e0_ = owner_comp.designation;
                                }
                                // _f15e1_ is taken from the owner's _f1368_ through _f15f2_ with
                                // the translations map, whichever branch set _f15e0_.
                                comp._e68_._f15e1_ = owner_comp._f1368_._f15f2_(translations);

                                // 对于企图删除的母线排连接, 追销记录
                                string skip_beam_sheet = comp._f10bb_(_cbf_._f1825_);
                                // The stored _cbf_._f1825_ property is rewritten, and changed
                                // raised, only when it is missing or differs from the new _f15e0_.
                                // Unchanged data therefore does not mark the table as changed.
                                if (skip_beam_sheet == null || skip_beam_sheet != comp._e68_._f15e0_)
                                {
                                    comp._f137a_(_cbf_._f1825_, comp._e68_._f15e0_, "");
                                    changed = true;
                                }

                                break;
                            }
                        }
                    }
                }

                // 根据关联对象更新所有线缆连接图形
                foreach (FTComponent comp in comps)
                {
                    // Each component has its own try, so a failure while resolving one relation
                    // skips only that component. This step never raises changed.
                    try
                    {
                        if (comp._f13cf_ != _c84_._f13cd_.Table) continue;
                        if (comp._f138f_._f1562_ == null || comp._f138f_._f1562_._f142e_ == null) continue;
                        _c6b_ by_relation_to_line = comp._f138f_._f1562_._f142e_;
                        // A positive, known _f1154_ refreshes the stored text _f1153_ from the
                        // referenced component's designation. Otherwise a non-empty _f1153_ is
                        // matched against terminal owners to recover the id.
                        if (by_relation_to_line._f1154_ > 0 && objects.ContainsKey(by_relation_to_line._f1154_))
                        {
                            if (objects[by_relation_to_line._f1154_] is FTComponent)
                            {
                                FTComponent rel = (FTComponent)objects[by_relation_to_line._f1154_];
                                by_relation_to_line._f1153_ = rel.designation;
                            }
                        }
                        else
                        {
                            // 如果有相对应的终端缆线
                            if ( ! string.IsNullOrEmpty(by_relation_to_line._f1153_) )
                            {
                                // ... 查找器件编号的对象
                                foreach (FTComponent rel in terminals.Keys)
                                {
                                    // String == is an ordinal value comparison. The first owner in
                                    // Hashtable enumeration order with an equal designation
                                    // supplies _f1154_.
                                    if ( rel.designation == by_relation_to_line._f1153_ )
                                    {
                                        by_relation_to_line._f1154_ = rel.ID;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    catch
                    {

                    }
                }
            }
            catch
            {

            }
            return comps;
        }

        // 更新线缆的序号
        public static _c65_<FTComponent> _f12a3_(_c65_<FTComponent> comps,
            FTTableController table, bool all_sheets, FTProject prj, Hashtable objects, ref bool changed,
            Dictionary<string, string> translations, BackgroundWorker worker)
        {
            try
            {

                // This pass follows the terminal pass step by step, but for cable components of
                // kind _e70_ and the _e6f_ components they point at. Like the terminal pass, it
                // only sets changed to true.
                if (objects == null)
                {
                    objects = prj._f109e_(table);
                }
                // cables maps each _e70_ component to its sheet's four settings, gathered from all
                // sheets or only from comps under the same _f10c8_ test as the terminal pass.
                Hashtable cables = new Hashtable();

                // 取得用于替代的定义段字符串
                if (prj != null && prj._f10da_ != null && prj._f10da_._f10c8_(table))
                {
                    // 如果更新所有张页, 则按张页分类, 收录所有缆线
                    foreach (FTTableController sheet in prj._f10da_)
                    {
                        if (sheet._f30a_ == null) continue;
                        DesignationFormat format = sheet._f119f_(prj);
                        string additional = sheet._f11a3_(prj);
                        string lang = sheet._f11a4_(prj);
                        string about = sheet._f11a5_(prj);
                        object[] exts = new object[] { format, additional, lang, about };

                        foreach (FTComponent comp in sheet._f30a_)
                        {
                            if (comp._f13cf_ == _c84_._f13cd_._e70_)
                            {
                                cables.Add(comp, exts);
                            }
                        }
                    }
                }
                else
                {
                    // 如果仅更新当前张页, 则收录当前张页下所有缆线
                    DesignationFormat format = table._f119f_(prj);
                    string additional = table._f11a3_(prj);
                    string lang = table._f11a4_(prj);
                    string about = table._f11a5_(prj);
                    object[] exts = new object[] { format, additional, lang, about };
                    foreach (FTComponent comp in comps)
                    {
                        if (comp._f13cf_ == _c84_._f13cd_._e70_)
                        {
                            cables.Add(comp, exts);
                        }
                    }
                }

                // 根据连接对象生成端子连接
                Hashtable used = new Hashtable();
                // Claiming works as in the terminal pass: the first cable to reach an id owns it,
                // and later ones are recorded in skip_dets under their own ID.
                Hashtable skip_dets = new Hashtable();

                // 取得所有终点(线缆)的连线集
                foreach (FTComponent comp in cables.Keys)
                {
                    if (comp._e70_ != null && comp._e70_.cables != null)
                    {
                        foreach (FTComponent._c99_._c9a_ end in comp._e70_.cables)
                        {
                            if (end._f65_ > 0)
                            {
                                if (used.ContainsKey(end._f65_))
                                {
                                    // 如果相同的连接线已经被使用, 则置为空
                                    if (!skip_dets.ContainsKey(comp.ID)) skip_dets.Add(comp.ID, new Hashtable());
                                    Hashtable skip_det = (Hashtable)skip_dets[comp.ID];
                                    if (!skip_det.ContainsKey(end._f65_))
                                    {
                                        skip_det.Add(end._f65_, true);
                                    }
                                    continue;
                                }
                                used[end._f65_] = comp;
                            }
                        }
                    }
                }

                // 根据连接对象集, 生成端子连接情况
                foreach (FTComponent comp in comps)
                {
                    if (comp._f13cf_ == _c84_._f13cd_._e70_
                        && comp._e70_ != null && comp._e70_.cables != null
                        && skip_dets.ContainsKey(comp.ID))
                    {
                        Hashtable skip_det = (Hashtable)skip_dets[comp.ID];
                        foreach (FTComponent._c99_._c9a_ end in comp._e70_.cables)
                        {
                            if (skip_det.ContainsKey(end._f65_))
                            {
                                // Unlike terminals, a reset cable end keeps no position text. Only
                                // its id and _f7f_ are cleared.
                                end._f65_ = 0; // 可能连线对象已经不存在, 所以这里改为 0
                                end._f7f_ = null;

                                changed = true;
                            }
                        }
                    }
                }

                // 对于缆线上指定的连接线, 尝试搜索对应的连接对象
                foreach (FTComponent comp in comps)
                {
                    if (comp._f13cf_ != _c84_._f13cd_._e6f_) continue;
                    // An _e6f_ component whose _f15ec_ is set keeps its current sequence data and
                    // properties, and neither _f12af_ call runs for it.
                    if (comp._e6f_ != null && comp._e6f_._f15ec_)
                    {
                        continue; // 如果已经设定了序列号, 不再调整
                    }

                    // deal records whether any cable points at this component. The break below
                    // only leaves the current cable's list, so several cables can update it in
                    // turn and the last one wins.
                    bool deal = false;
                    foreach (FTComponent owner_comp in cables.Keys)
                    {
                        if (owner_comp._e70_ != null && owner_comp._e70_.cables != null)
                        {
                            foreach (FTComponent._c99_._c9a_ end in owner_comp._e70_.cables)
                            {
                                if (end._f65_ == comp.ID)
                                {
                                    if (comp._e6f_ == null)
                                    {
                                        comp._e6f_ = new FTComponent._c97_();
                                    }

                                    // 如果对应的端子排已经设置了连编引用, 则统一设置为端子排的器件代号与相应端子号
                                    if (owner_comp._f15cf_._f15c8_)
                                    {
                                        // 使用这个端子对象的器件代码
                                        object[] exts = (object[])cables[owner_comp];
                                        DesignationFormat format = (DesignationFormat)exts[0];
                                        string additional = (string)exts[1];
                                        string langs = (string)exts[2], about = (string)exts[3];
                                        // The code is composed with _f15d4_ and the owning cable's
                                        // stored sheet settings, as in the terminal pass.
                                        comp._e6f_._f15ed_ = owner_comp._f15d4_(format, additional, langs, about);
                                    }
                                    else
                                    {
                                        // ... 否则, 以器件代号为准
                                        comp._e6f_._f15ed_ = owner_comp.designation;
                                    }
                                    // 对于企图修改的缆线序号, 追记记录
                                    string skip_table = comp._f10bb_(_cbf_._f1827_);
                                    // The _cbf_._f1827_ property is rewritten only when missing or
                                    // different. This is the same key that _f12af_ always keeps.
                                    if (skip_table == null || skip_table != comp._e6f_._f15ed_)
                                    {
                                        comp._f137a_(_cbf_._f1827_, comp._e6f_._f15ed_, "");
                                        changed = true;
                                    }

                                    // 设置材料号
                                    if (_f12af_(comp, owner_comp))
                                    {
                                        // _f12af_ copies the owning cable's properties onto this
                                        // component and removes the rest. A true result means some
                                        // value differed or something was removed.
                                        changed = true;
                                    }
                                    deal = true;
                                    break;
                                }
                            }
                        }
                    }
                    if (!deal)
                    {
                        // With no owning cable, _f12af_ receives null and strips every property
                        // except _cbf_._f1827_.
                        if (_f12af_(comp, null))
                        {
                            changed = true;
                        }
                    }
                }

                // 根据关联对象更新所有线缆连接图形
                foreach (FTComponent comp in comps)
                {
                    try
                    {
                        if (comp._f13cf_ != _c84_._f13cd_.Table) continue;
                        // Relation links here use _f142f_, _f1157_ and _f1156_, and are resolved
                        // against cables. Unlike the terminal pass, the search below runs without
                        // an emptiness check on _f1156_.
                        if (comp._f138f_._f1562_ == null || comp._f138f_._f1562_._f142f_ == null) continue;
                        _c6c_ by_relation_to_line = comp._f138f_._f1562_._f142f_;
                        if (by_relation_to_line._f1157_ > 0 && objects.ContainsKey(by_relation_to_line._f1157_))
                        {
                            if (objects[by_relation_to_line._f1157_] is FTComponent)
                            {
                                FTComponent rel = (FTComponent)objects[by_relation_to_line._f1157_];
                                by_relation_to_line._f1156_ = rel.designation;
                            }
                        }
                        else
                        {
                            // ... 查找器件编号的对象
                            foreach (FTComponent rel in cables.Keys)
                            {
                                // The first cable in enumeration order whose designation equals
                                // _f1156_ supplies the id. A null _f1156_ can match a cable whose
                                // designation is also null.
                                if (rel.designation == by_relation_to_line._f1156_)
                                {
                                    by_relation_to_line._f1157_ = rel.ID;
                                    break;
                                }
                            }
                        }
                    }
                    catch
                    {

                    }
                }


            }
            catch
            {

            }
            return comps;
        }

        // 更新指定的缆线与器件代号，返回值表示是否发生了实际变化
        public static bool _f12af_(FTComponent cable, FTComponent owner)
        {
            // skiped ends up true when any copied value differed from the old one or any property
            // was removed. The callers use it to raise their changed flag.
            bool skiped = false;
            // 排除型号材料号
            Dictionary<string, bool> excepts = new Dictionary<string, bool>();
            // excepts holds the names to keep. _cbf_._f1827_ is kept even when owner is null, and
            // each copied owner property name is added to it.
            excepts.Add(_cbf_._f1827_, true);

            if (owner != null)
            {
                foreach (FTComponent._c90_ prop in owner._f15bd_)
                {
                    // The old value is compared before the overwrite below, because after _f137a_
                    // the two would match.
                    if (cable._f10bb_(prop.name) != prop.value)
                    {
                        skiped = true;
                    }
                    // Every owner property is written with its name, value, comment and _f1594_.
                    // The ContainsKey guard keeps a repeated name from throwing in Dictionary.Add.
                    // For example, owner props A and B on a cable holding A, B, C and
                    // _cbf_._f1827_ leave C to be removed.
                    cable._f137a_(prop.name, prop.value, prop.comment, prop._f1594_);
                    if (!excepts.ContainsKey(prop.name)) excepts.Add(prop.name, true);
                }
            }

            // 删除其他遗留属性
            List<FTComponent._c90_> props_to_delete = new List<FTComponent._c90_>();
            foreach (FTComponent._c90_ prop in cable._f160a_)
            {
                if (!excepts.ContainsKey(prop.name))
                {
                    props_to_delete.Add(prop); // 不能在此删除, for 表达式外面删除
                }
            }
            if (props_to_delete.Count > 0)
            {
                skiped = true;
                foreach (FTComponent._c90_ prop in props_to_delete)
                {
                    // Before a property is removed, its linked _f1595_ object, when present, has
                    // _f138f_.visible set to false, so it stays in place but hidden.
                    if (prop._f1595_ != null)
                    {
                        // 对应的物料清单修改
                        prop._f1595_._f138f_.visible = false;
                    }
                    cable._f160a_.Remove(prop);
                }
            }

            return skiped;
        }

        // 更新各元件的连编引用
        public static _c65_<FTComponent> _f12b0_(_c65_<FTComponent> comps, FTTableController table, ref bool changed, BackgroundWorker worker)
        {
            foreach (FTComponent comp in comps)
            {
                // Unlike the other passes, cancellation here returns null instead of the
                // collection, so callers must handle a null result.
                if (worker != null && worker.CancellationPending)
                {
                    return null;
                }

                // Only components with both _f159f_ and _f15a7_ false are refreshed, through
                // _f1605_ with the table's _f1191_ and description. A true result raises changed.
                if (!comp._f159f_ && !comp._f15a7_)
                {
                    if (comp._f1605_(table._f1191_, table.description))
                    {
                        changed = true;
                    }
                }
            }

            return comps;
        }

        // 更新标记文本, 标记文本受交互线连编、交叉线连编和长度影响
        public static _c65_<FTComponent> _f12bd_(_c65_<FTComponent> comps,
                FTTableController table, FTProject prj, ref bool changed, double line_font_size, BackgroundWorker worker)
        {
            // Forwards with objects set to null, so the other overload fetches objects through
            // prj._f109e_(table) and prj must not be null.
            return _f12bd_(comps, table, prj, null, ref changed, line_font_size, worker);
        }

        // 更新标记文本, 标记文本受交互线连编、交叉线连编和长度影响
        public static _c65_<FTComponent> _f12bd_(_c65_<FTComponent> comps,
                FTTableController table, FTProject prj, Hashtable objects, ref bool changed, double line_font_size, BackgroundWorker worker)
        {
            // Unlike the other update passes, this one clears the caller's flag on entry instead
            // of only setting it. The steps below never set it.
            changed = false;
            if (objects == null)
            {
                objects = prj._f109e_(table);
            }
            Hashtable cables = new Hashtable();

            // 取得用于替代的定义段字符串
            if (prj != null && prj._f10da_ != null && prj._f10da_._f10c8_(table))
            {
                // 如果更新所有张页, 则按张页分类, 收录所有缆线
                foreach (FTTableController sheet in prj._f10da_)
                {
                    // Cancellation is checked once per sheet while gathering cables and once per
                    // component below. Either check returns comps as it stands.
                    if (worker != null && worker.CancellationPending)
                    {
                        return comps;
                    }

                    if (sheet._f30a_ == null) continue;
                    DesignationFormat format = sheet._f119f_(prj);
                    string additional = sheet._f11a3_(prj);
                    string lang = sheet._f11a4_(prj);
                    string about = sheet._f11a5_(prj);
                    object[] exts = new object[] { format, additional, lang, about };

                    foreach (FTComponent comp in sheet._f30a_)
                    {
                        if (comp._f13cf_ == _c84_._f13cd_._e70_)
                        {
                            cables.Add(comp, exts);
                        }
                    }
                }
            }
            else
            {
                // 如果仅更新当前张页, 则收录当前张页下所有缆线
                DesignationFormat format = table._f119f_(prj);
                string additional = table._f11a3_(prj);
                string lang = table._f11a4_(prj);
                string about = table._f11a5_(prj);
                object[] exts = new object[] { format, additional, lang, about };
                foreach (FTComponent comp in comps)
                {
                    if (comp._f13cf_ == _c84_._f13cd_._e70_)
                    {
                        cables.Add(comp, exts);
                    }
                }
            }

            // 根据关联对象更新所有线缆连接图形
            foreach (FTComponent comp in comps)
            {
                if (worker != null && worker.CancellationPending)
                {
                    return comps;
                }

                // The per-component try means an exception while resolving one relation skips only
                // that component.
                try
                {
                    if (comp._f13cf_ != _c84_._f13cd_.Table) continue;
                    if (comp._f138f_._f1562_ == null || comp._f138f_._f1562_._f142f_ == null) continue;
                    _c6c_ by_relation_to_line = comp._f138f_._f1562_._f142f_;
                    // A positive, known _f1157_ refreshes the text from the referenced object.
                    // Otherwise a non-empty _f1156_ is matched by designation against the gathered
                    // cables to recover the id.
                    if (by_relation_to_line._f1157_ > 0 && objects.ContainsKey(by_relation_to_line._f1157_))
                    {
                        if (objects[by_relation_to_line._f1157_] is FTComponent)
                        {
                            FTComponent rel = (FTComponent)objects[by_relation_to_line._f1157_];
                            by_relation_to_line._f1156_ = rel.designation;
                        }
                    }
                    else
                    {
                        // 如果有相对应的终端缆线
                        if (!string.IsNullOrEmpty(by_relation_to_line._f1156_))
                        {
                            // ... 查找器件编号的对象
                            foreach (FTComponent rel in cables.Keys)
                            {
                                if (rel.designation == by_relation_to_line._f1156_)
                                {
                                    by_relation_to_line._f1157_ = rel.ID;
                                    break;
                                }
                            }
                        }
                    }
                }
                catch
                {

                }
            }

            return comps;
        }

        // 取得未使用的器件代号
        public static bool _f12cb_(Dictionary<string, _cbc_> specs, _c65_<FTComponent> comps,
                FTTableController table, List<long> related_comps_to_be_added, FTProject prj, BackgroundWorker worker)
        {
            // Forwards with a null _c86_, a default FTProject._s14_ and a null Hashtable, and
            // returns whatever the longer overload returns.
            return _f12cb_(specs, comps, table, related_comps_to_be_added, prj, (_c84_._c86_)null, default(FTProject._s14_), (Hashtable)null, worker);
        }
    }

}
