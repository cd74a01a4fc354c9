/*
 * Handlers for a Windows Forms editor form that works on the current circuit `_f288_`, plus the
 * form's `Dispose`. The search path runs `_f62a_` → `_f62d_` → `AddSearchLine`. `_f62d_` reads
 * term, page and index tables from the packed binary entry named by `treeViewDida.Tag` and caches
 * them in `search_list`, `wbt_occurrences` and `wbt_index`. It then replaces `_f288_` with the
 * `search.ct` page and appends linked text lines to it. Other handlers resize the tree view panel,
 * replace the terminator on a pneumatic or hydraulic connector, restore the maximized state, and
 * anchor free texts to a component or release them. Most handlers swallow exceptions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.IO;
using GalriVia;
namespace EvviVan
{
  public partial class _c17_ : System.Windows.Forms.Form
  {
    /// <summary>
    /// Falls TreeViewDida groesser als Sichtbereich wird, wird die Panelbreite angepasst.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void _f629_(object sender, MouseEventArgs e)
    {
      try
      {
        if (treeViewDida.Visible)
        {
          // Example: with a client width of 200 and a widest visible node of 150, delta is 50.
          // `DrawPanel` grows by 50 while the tree panel moves right by 50 and shrinks by 50, so
          // the two panels keep their combined width. A negative delta widens the tree panel to
          // the left instead.
          int max_vis_wid = Didactic.FindMaxVisibleNodeWidth(treeViewDida.Nodes);
          Rectangle client_rect = treeViewDida.ClientRectangle;
          int delta = client_rect.Width - max_vis_wid;
          DrawPanel.Width += delta;
          DidaTreeViewPanel.Left += delta;
          DidaTreeViewPanel.Width -= delta;
        }
      }
      catch { }
    }
    /// <summary>
    /// Suche von Elektrik-Schemas nach Suchbegriff im Dida-Stil
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void _f62a_(object sender, EventArgs e)
    {
      try
      {
        // `ToUpperInvariant` keeps a leading "!", so `_f62d_` can still see it. Exceptions from
        // the search, such as a duplicate key in the table loading, end up in this catch.
        string pattern = textBoxSearchText.Text.Trim().ToUpperInvariant();
        _f62d_(pattern);
      }
      catch { }
    }
    /// <summary>
    /// Textzeile mit optionalem Link in die Suchergebnisseite einfügen
    /// </summary>
    /// <param name="x"></param>
    /// <param name="y"></param>
    /// <param name="height"></param>
    /// <param name="text"></param>
    /// <param name="link"></param>
    /// <param name="style"></param>
    private void AddSearchLine(double x, ref double y, double height, string text, string link, FontStyle style)
    {
      try
      {
        // Builds one static text component with a single text line. A link is attached only when
        // `link` is non-empty.
        FTComponent text_component = new FTComponent(FTObject.ObjectType.Text);
        text_component.GraphProps.text_box = new FTComponent.ComponentGraphics.FTTextBox();
        if (!string.IsNullOrEmpty(link))
        {
          text_component._f392e_ = new List<FTComponent._c135_>();
          text_component._f392e_.Add(new FTComponent._c135_(FTComponent._c135_._f2a29_._e161_, link, FTComponent._c135_._f2a2a_._e167_));
        }
        text_component.GraphProps.text_box._f2230_ = new string[] { text };
        text_component.GraphProps.text_box.height = height;
        text_component.GraphProps.text_box.color = Color.DarkBlue;
        text_component.GraphProps.text_box._fae0_ = style;
        text_component.GraphProps._f2747_ = FTComponent.ComponentGraphics._f273c_.Static;
        text_component.GraphProps.origin = new PointD(x, y);
        // `extent` is read after this call to advance y. Example: an extent height of 10 moves y
        // by 15. If any step throws, y is not advanced.
        text_component.GraphProps._f2759_();
        _f288_.Components.Add(text_component);
        y += text_component.GraphProps.extent.Height * 1.5;
      }
      catch { }
    }
    /// <summary>
    /// Suche von Elektrik-Schemas nach Suchbegriff im Dida-Stil
    /// </summary>
    /// <param name="pattern">Suchbegriff; mit "!" vorne ohne Rechtschreibabgleich</param>
    private void _f62d_(string pattern)
    {
      // A null or empty pattern leaves the view unchanged.
      if (!string.IsNullOrEmpty(pattern))
      {
        bool must_contain = true;
        if (pattern.StartsWith("!"))
          must_contain = false;
        // The tree view's `Tag` holds the key into `PackedDidaBinary`. An unknown key ends the
        // search quietly.
        string dida_key = (string)treeViewDida.Tag;
        if (!ParentWnd.PackedDidaBinary.ContainsKey(dida_key)) return;
        // The tables are loaded only while `search_list` is null. If `search_list.txt` yields
        // null, loading is tried again on the next search.
        if (search_list == null)
        {
          search_list = ParentWnd.PackedDidaBinary[dida_key]._f3161_("search_list.txt");
          if (search_list != null)
          {
            wbt_occurrences = new Dictionary<string, string[]>();
            foreach (string line in search_list)
            {
              // Each line has the form "TERM:page page ...". Lines without exactly one colon are
              // skipped, and pages are split on spaces and tabs. For example, "MOTOR: 12 15" maps
              // MOTOR to ["12","15"]. A repeated term makes `Add` throw.
              string[] parts = line.Split(':');
              if (parts != null && parts.Length == 2)
              {
                string[] pages = parts[1].Split(" \t".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                if (pages != null && pages.Length > 0)
                  wbt_occurrences.Add(parts[0], pages);
              }
            }
          }
          string[] index_lines = ParentWnd.PackedDidaBinary[dida_key]._f3161_("index.txt");
          if (index_lines != null)
          {
            wbt_index = new Dictionary<string, string>();
            string page_name = null;
            string page_title = null;
            foreach (string index_line in index_lines)
            {
              // `index.txt` comes in blocks. A line ending in ".ct" gives the page name, the next
              // line longer than one character gives its title, and an empty line resets both. For
              // example, "p12.ct", "Motor wiring", "" gives wbt_index["p12"] = "Motor wiring".
              // Lines of length one never start or end a block.
              if (page_name == null && index_line.Length > 1 && index_line.EndsWith(".ct")) page_name = Path.GetFileNameWithoutExtension(index_line);
              else if (page_name != null && page_title == null && index_line.Length > 1) wbt_index.Add(page_name, page_title = index_line);
              else if (page_name != null && page_title != null && index_line.Length < 1)
              {
                page_title = null;
                page_name = null;
              }
            }
          }
        }
        _c1dd_ speller = new _c1dd_();
        string[][] matches = null;
        string[] spell_words = ParentWnd.PackedDidaBinary[dida_key]._f3161_("spell.txt");
        if (spell_words != null)
        {
          List<string> words = new List<string>();
          // The separators include '!', so the prefix drops out of the tokens. Duplicate tokens
          // are kept once, in their first order.
          string[] tokens = pattern.Split(new char[] { '!', ' ', ';', ',', '\t', '-', '.', '*' }, StringSplitOptions.RemoveEmptyEntries);
          foreach (string token in tokens)
            if (token.Length > 0 && !words.Contains(token)) words.Add(token);
          // Without "!", `FindSimilar` supplies the candidate lists. With "!", each word is taken
          // verbatim with the same four-character "100 " prefix, so the `Substring(4)` below
          // strips it the same way.
          if (must_contain)
            matches = speller.FindSimilar(spell_words, words.ToArray(), 100);
          else
          {
            matches = new string[words.Count][];
            int n = 0;
            foreach (string word in words)
              matches[n++] = new string[] { "100 " + word };
          }
          // If `spell.txt` is missing or nothing matches, the view stays as it was.
          if (matches != null && matches.Length > 0)
          {
            string search_file = Path.Combine(SharedResources._f13e6_, "search.ct");
            byte[] search_data = ParentWnd.PackedDidaBinary[dida_key]._f3160_(search_file);
            if (search_data != null)
            {
              using (MemoryStream stream = new MemoryStream(search_data))
              {
                // The `search.ct` template replaces the current circuit, and all result lines are
                // appended to it. If the template data is null, the lines go into whatever circuit
                // is current.
                _f288_ = new FTCircuit((Stream)stream, ParentWnd._f809_, (_c1bb_)null);
                _f288_.file_name = search_file;
              }
            }
            // Lines start at y = 120. Each `AddSearchLine` call moves y down by 1.5 times the
            // height of the line it drew.
            double y = 120.0;
            bool found = false;
            for (int i = 0; i < matches.Length; i++)
            {
              foreach (string match in matches[i])
              {
                string term = match.Substring(4);
                string[] occurrences = wbt_occurrences.ContainsKey(term) ? (string[])wbt_occurrences[term] : null;
                // The heading links to "search !" plus the term, so following it repeats the
                // search with that exact word and skips the similarity lookup.
                AddSearchLine(22.0, ref y, 9.0, term, "search !" + term, FontStyle.Bold | FontStyle.Underline);
                found = true;
                if (occurrences == null || occurrences.Length < 1)
                  AddSearchLine(28.0, ref y, 8.5, SharedResources.TransProg("~MessageNoSearchMatches"), null, FontStyle.Italic);
                else if (occurrences.Length > 90 || (occurrences.Length == 1 && occurrences[0] == "-"))
                  AddSearchLine(28.0, ref y, 8.5, SharedResources.TransProg("~MessageTooManySearchMatches"), null, FontStyle.Italic);
                else
                {
                  foreach (string page in occurrences)
                  {
                    // Example: page "12" becomes "p12". The link is "goto p12", and the caption is
                    // the index title if one exists, otherwise "12".
                    string page_id = "p" + page;
                    string caption = (wbt_index.ContainsKey(page_id)) ? (string)wbt_index[page_id] : page;
                    AddSearchLine(28.0, ref y, 8.5, caption, "goto " + page_id, FontStyle.Underline);
                  }
                }
              }
            }
            // `found` stays false only when every match list is empty.
            if (!found)
              AddSearchLine(28.0, ref y, 8.5, SharedResources.TransProg("~MessageNoSearchMatches"), null, FontStyle.Italic);
            _f4e7_(pattern);
            treeViewDida.SelectedNode = null;
            // The length is set to 60 plus the final y converted by `FTConvert._f3003_` with
            // `Unit_mm`, so it grows with the number of result lines.
            _f288_._f1ba5_._f2618_ = 60.0 + FTConvert._f3003_(y, FTUnitLength.Unit_mm);
            this._f315_(zoom, default(PointD));
            InvalidateAllViews(true);
            if (_f2e8_ != null) _f2e8_.Invalidate();
            if (_f2e9_ != null) _f2e9_.Invalidate();
            ParentWnd._f121a_();
          }
        }
      }
    }

    private void _f638_(object sender, EventArgs e)
    {
      ParentWnd._f169c_(_f288_, false);
    }
    /// <summary>
    /// Stukturanschluss für Struktur-Kabel kennzeichnen und ggf. löschen oder einen solch neuen setzen 
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void _f639_(object sender, EventArgs e)
    {
      try
      {
        // Acts only when exactly one connector is selected and it is pneumatic or hydraulic.
        List<FTConnector> selected = _f288_._f24c9_(1); // selektierte Anschlüsse des Blatts
        if (selected != null && selected.Count == 1)
        {
          FTConnector connector = selected[0];
          if (connector._f1d68_ == FTObject._c297_.Pneumatic || connector._f1d68_ == FTObject._c297_.Hydraulic)
          {
            // drawn/new terminator type
            FTConnector._f2b1c_ terminator_type = FTConnector._f2b1c_.None;
            // The clicked button decides the new terminator type. Any other sender leaves the type
            // at None, which removes the terminator.
            if (sender == TerminatorB) terminator_type = FTConnector._f2b1c_._e18f_;
            else if (sender == TerminatorS0) terminator_type = FTConnector._f2b1c_._e194_;
            else if (sender == TerminatorS1) terminator_type = FTConnector._f2b1c_._e191_;
            else if (sender == TerminatorS2) terminator_type = FTConnector._f2b1c_.Silencer;
            else if (sender == TerminatorS3) terminator_type = FTConnector._f2b1c_._e192_;
            else if (sender == TerminatorS4) terminator_type = FTConnector._f2b1c_._e193_;

            // create new terminator
            FTComponent new_terminator = FTCircuit._f24ac_(1, terminator_type, connector._f1d68_, _f288_._f1ddc_, false);
            connector._f2b25_(new_terminator, _f288_.Components);
            // The position is captured before any deletion and is reused for placement further
            // down.
            FTConnector.Pos pos = connector._f2b38_();

            // find drawn/old terminator of old connector, if any
            FTComponent old_terminator = connector._f2b2d_(_f288_.Components);

            // check if anything will change
            bool changed = true;
            // Nothing changes when there is no old terminator, the type is None and `_f2b1e_` is
            // false, or when `FTCompare` finds the old and new terminators equal.
            if (old_terminator == null && terminator_type == 0 && !connector._f2b1e_) changed = false;
            if (old_terminator != null && FTCompare._f2feb_(new_terminator, old_terminator)) changed = false;
            if (changed)
            {
              // `_f216f_` here and `_f2171_` at the end enclose the whole edit.
              _f288_._f216f_();
              _f288_.SetChangedFlag();
              _f288_._f21d5_();
              FTProject project = ParentWnd._f7d6_(_f288_);

              if (connector.connection != null)
                _f288_._f2205_(false);

              // The terminator is edited only when `connection` is null. Otherwise only
              // `_f2205_(false)` runs before the changed flags are set.
              if (connector.connection == null) // lösche Terminator vom Kabel nur wenn das Sytem nicht aufgearbeitet ist
              {
                // belege oder gebe anschlussdefinierten Terminator frei
                if (connector._f2b1e_ && terminator_type != FTConnector._f2b1c_._e194_) connector._f2b18_();

                // etwa vorgefundenen anderen Terminator bzw. bisherige Beschriftungslinie(n) löschen bzw. den eigenen anhängen
                if (old_terminator != null)
                {
                  // bisherige Beschriftungslinie
                  if (connector.component.GroupParent != null && connector.component.GroupParent._f2a35_.Contains(old_terminator))
                  {
                    connector.component.GroupParent._f2a35_.Remove(old_terminator);
                    // A group left with fewer than two members is deleted and unlinked from the
                    // connector's component.
                    if (connector.component.GroupParent._f2a35_.Count < 2)
                    {
                      _f288_.Delete(connector.component.GroupParent);
                      connector.component.GroupParent = null;
                      connector.component.GraphProps._f271f_ = null;
                    }
                  }

                  // bisheriges FTComponent
                  _f288_.Delete(old_terminator);

                  // track object serial number
                  new_terminator._f2ae9_ = old_terminator._f2ae9_;

                  // keep design kit data
                  if (new_terminator.DKI != null && old_terminator.DKI != null)
                    if (string.IsNullOrEmpty(new_terminator.DKI.sym_name) || new_terminator.DKI.sym_name == old_terminator.DKI.sym_name)
                    {
                      string sym_name = new_terminator.DKI.sym_name;
                      new_terminator.DKI = old_terminator.DKI.Clone(true);
                      new_terminator.DKI.sym_name = sym_name;
                    }
                  new_terminator._f64e_ = old_terminator._f64e_;
                  new_terminator._f2645_ = old_terminator._f2645_;
                  // The object in `_f2645_` moves to the new terminator and its back reference is
                  // pointed at it.
                  if (new_terminator._f2645_ != null) new_terminator._f2645_._f2a75_ = new_terminator;
                  
                  // keep inspector data
                  new_terminator._f2a86_ = old_terminator._f2a86_;
                  new_terminator.designation = old_terminator.designation;
                }

                // The `_e194_` type places no component. It resets the connector's type to None
                // and calls `_f2b16_`.
                if (terminator_type == FTConnector._f2b1c_._e194_)
                {
                  _f8b7_Reset:
                  connector._f2b1d_ = FTConnector._f2b1c_.None;
                  connector._f2b16_(_f288_._f1ddc_, false);
                }
                else if (terminator_type != 0)
                {
                  // For other non-None types, the new terminator is placed at the position derived
                  // by `_f2b11_` from the saved one, and the connector's group is updated.
                  FTCircuit._f2496_(_f288_.Components, _f288_._f1ddc_, null);

                  // das FTComponent (Terminator) am selben Anschluss mit seiner Position synchronisieren
                  pos = connector._f2b11_(pos);

                  connector._f2b2f_(_f288_.Components, new_terminator, pos);

                  if (connector.component.GroupParent != null) connector.component.GroupParent._f2a61_();
                }
                else // terminator_type == FTConnector._f2b1c_.None
                  connector._f2b1d_ = FTConnector._f2b1c_.None;

                // Runs only when the connector had no terminator before.
                if (old_terminator == null && new_terminator != null)
                  connector._f2b10_(new_terminator, ParentWnd._f11e2_._f118b_, _f288_, project);
              }

              // dirty flag
              if (project != null)
                project.SetChangedFlag(_f288_);
              _f288_._f220a_("~ActionEditConnectorProperties", true);
              _f288_._f2171_();
            }

            ParentWnd._f121a_();
          }
        }
      }
      catch { }
    }
    /// <summary>
    /// Maximierten Fensterzustand wiederherstellen
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void _f63b_(object sender, EventArgs e)
    {
      try
      {
        // Restores the maximized state only when the parent's setting and `_f290_` are both true,
        // then fits the view.
        if (ParentWnd._f11e2_._f115f_ && _f290_)
        {
          // nötig weil maximiert nicht zwingend als maximiert dargestellt wird
          this.WindowState = FormWindowState.Maximized;
          FitToWindow(1.0);
        }
      }
      catch { }
    }
    /// <summary>
    /// "Anders aufgefasste" Seitenanschlussklemmen ignorieren bzw. wiederherstellen
    /// </summary>
    /// <param name="just_check">nur Prüfung ob vor-aufgefasste Klemmen vorfind- bzw- änderbar mögl.</param>
    public bool _f63c_(bool just_check)
    {
      try
      {
        return false;
      }
      catch
      {
      }
      return false;
    }
    /// <summary>
    /// Freie Texte an Anschlussobjekt ankern bzw. Verankerung lösen
    /// </summary>
    /// <param name="do_anchor">Textobjekte ankern bzw. stattdessen Verankerung lösen</param>
    /// <param name="only_check">nur prüfen, ob die Aktion möglich ist</param>
    public bool _f63d_(bool do_anchor, bool only_check)
    {
      try
      {
        // Free texts are text objects whose `_f2a75_` is null. When anchoring, the first component
        // with a null `_f2a35_` becomes the target. `anchored` is set if any free text already has
        // a nonzero `_f2a38_`.
        FTCircuit._cee_<FTComponent> selection = _f288_._f24ca_(-1);
        List<FTComponent> texts = new List<FTComponent>();
        FTComponent anchor_target = null;
        bool anchored = false;
        foreach (FTComponent obj in selection)
        {
          if (obj._f26c6_ == FTObject.ObjectType.Text)
          { // demankernd / ankernd möglich
            if (obj._f2a75_ == null)
            { // freier Text
              texts.Add(obj);
              if (obj._f2a38_ > 0L)
                anchored = true;
            }
          }
          else if (do_anchor && anchor_target == null)
          {
            if (obj._f26c6_ == FTObject.ObjectType.Component && obj._f2a35_ == null)
              anchor_target = obj;
          }
        }
        // Check mode: anchoring is possible with a target and at least one free text, and
        // releasing is possible when some free text is anchored.
        if (only_check)
        {
          if (do_anchor && anchor_target != null && texts.Count > 0)
            return true;
          if (!do_anchor)
          {
            if (anchored)
              return true;
          }
          return false;
        }
        _f288_._f21d5_();
        foreach (FTComponent text in texts)
        {
          // An existing anchor is released in both modes, so anchoring moves a text from its old
          // component to the new one. With no target, texts are only released.
          if (text._f2a38_ > 0L)
          { // bisherige Verankerung kappen
            FTComponent old_anchor = _f288_._f3e2_(text._f2a38_);
            if (old_anchor != null && old_anchor._f2a37_ != null)
              old_anchor._f2a37_.Remove(text);
            text._f2a38_ = 0L;
          }
          if (do_anchor)
          { // freien Text auf diesen Anschluss verankern
            if (anchor_target != null)
              anchor_target._f26d6_(text);
          }
        }
        if (do_anchor)
          _f288_._f220a_("~MenuItemAnchorText", true);
        else
          _f288_._f220a_("~MenuItemRemoveAnchor", true);
      }
      catch { }
      // Runs even after an exception, and non-check calls always return false.
      ParentWnd._f121a_();
      return false;
    }
    /// <summary>
    /// Freie Texte ankern
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void _f63f_(object sender, EventArgs e)
    {
      // Menu handler that anchors the selected free texts.
      _f63d_(true, false);
    }
    /// <summary>
    /// Verankerung freier Texte lösen
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void _f640_(object sender, EventArgs e)
    {
      // Menu handler that releases the selected free texts.
      _f63d_(false, false);
    }
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      // `components` holds the form's designer components and may be null.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
  }
}
