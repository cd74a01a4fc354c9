using System.Collections.Generic;
using System.Drawing;
using System.IO;
using GalriVia;
using Xunit;

// Project files: _c1eb_ writes a project (FTFileWrite) and reads it back (XMLRead).
public class GalriViaProjectFileTests
{
    static string TempDir()
    {
        string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(dir);
        return dir;
    }

    [Fact]
    public void ProjectWithEmbeddedCircuitReadsBackEqual()
    {
        var kb = new _c166_();
        var tree = new FTTreeNode(null) { text = "Root" };
        tree._f202e_._f3349_ = Color.FromArgb(1, 2, 3);
        tree._f202f_._f3356_ = _c1d4_._c1d6_.GrafcetMode.Control;
        tree._f2030_._f335f_.SetValue(300.0, "");
        var circuit = new FTCircuit(kb) { file_name = "a.ct" };
        tree._f32a2_(circuit);
        string file = Path.Combine(TempDir(), "p.prj");

        Assert.True(new _c1eb_(kb)._f38b0_(file, new FTProject(tree) { _f14ef_ = true }, false, null));
        FTProject back = new _c1eb_(kb)._f3879_(file, null);

        Assert.True(back._f14ef_);
        Assert.Equal("Root", back._f32a9_.text);
        Assert.Equal(Color.FromArgb(1, 2, 3).ToArgb(), back._f32a9_._f202e_._f3349_.ToArgb());
        Assert.Equal(_c1d4_._c1d6_.GrafcetMode.Control, back._f32a9_._f202f_._f3356_);
        Assert.Equal("300", back._f32a9_._f2030_._f335f_._f2def_(-1));
        Assert.Equal("a.ct", Assert.Single(back._f32a9_.Circuits).file_name);
    }

    [Fact]
    public void CircuitNotEmbeddedIsLoadedFromItsFile()
    {
        var kb = new _c166_();
        string dir = TempDir();
        var circuit = new FTCircuit(kb);
        Assert.True(new _c1eb_(kb)._f389a_(Path.Combine(dir, "sub.ct"), circuit, dir, false, false, false, null));
        var tree = new FTTreeNode(null);
        tree._f32a2_(circuit);
        string file = Path.Combine(dir, "p.prj");

        Assert.True(new _c1eb_(kb)._f38b0_(file, new FTProject(tree), false, null));
        FTProject back = new _c1eb_(kb)._f3879_(file, null);

        Assert.False(back._f14ef_);
        Assert.Equal(Path.Combine(dir, "sub.ct"), Assert.Single(back._f32a9_.Circuits).file_name);
    }

    // Read in the old way (two passes over the root's groups, split by their names), a group
    // whose name is a single letter goes to the pass with the progress bar.
    [Fact]
    public void OldWayReadTakesRootGroupWithOneLetterName()
    {
        var kb = new _c166_();
        var tree = new FTTreeNode(null) { text = "Root" };
        tree._f3262_ = new List<FTTreeNode> { new FTTreeNode(tree) { text = "A" } };
        string file = Path.Combine(TempDir(), "p.prj");

        Assert.True(new _c1eb_(kb)._f38b0_(file, new FTProject(tree), false, null));
        FTProject back = new _c1eb_(kb)._f3879_(file, null, null, v => { }, true);

        Assert.Equal("A", Assert.Single(back._f32a9_._f3262_).text);
    }

    [Fact]
    public void ReadOnlyTargetIsNotOverwrittenAndMissingFileReadsNull()
    {
        var kb = new _c166_();
        string file = Path.Combine(TempDir(), "p.prj");
        File.WriteAllText(file, "keep");
        File.SetAttributes(file, FileAttributes.ReadOnly);

        Assert.False(new _c1eb_(kb)._f38b0_(file, new FTProject(new FTTreeNode(null)), false, null));
        Assert.Equal("keep", File.ReadAllText(file));
        Assert.Null(new _c1eb_(kb)._f3879_(file + ".missing", null));
    }

    [Fact]
    public void GroupAttributeKeepsItsUntranslatedNameOverItsTitle()
    {
        var kb = new _c166_();
        var tree = new FTTreeNode(null);
        var attribute = new FTComponent.ComponentAttribute("a1", "~Key", "v1", "") { _f2a2d_ = "Title" };
        tree._f2ae9_ = new List<FTComponent.ComponentAttribute> { attribute };
        string file = Path.Combine(TempDir(), "p.prj");

        Assert.True(new _c1eb_(kb)._f38b0_(file, new FTProject(tree), false, null));
        FTComponent.ComponentAttribute back = Assert.Single(new _c1eb_(kb)._f3879_(file, null)._f32a9_._f2ae9_);

        Assert.Equal("~Key", back.name);
        Assert.Equal("v1", back.value);
    }

    // The reader checks a circuit file against FTValidate's schema when the program asks for the
    // messages: a file the writer wrote passes, a copy with stray text in its root is reported.
    [Fact]
    public void ReaderValidatesWrittenCircuitAndReportsBrokenCopy()
    {
        string dir = TempDir(), old = SharedResources._f257c_;
        string file = Path.Combine(dir, "c.ct"), broken = Path.Combine(dir, "b.ct");
        var reported = new List<string>();
        var reader = new _c1eb_(null) { _f3728_ = (xml, name) => { reported.Add(name); return null; } };
        SharedResources._f257c_ = dir; // no bin/kb folder here: the validator takes its embedded schema
        try
        {
            Assert.True(new _c1eb_(null)._f389a_(file, new FTCircuit((_c166_)null), null, false, false, false, null));
            Assert.NotNull(reader._f384a_(file, null));
            Assert.Empty(reported);

            string xml = File.ReadAllText(file);
            File.WriteAllText(broken, xml.Insert(xml.IndexOf('>', xml.IndexOf("<_f3594_")) + 1, "broken"));
            reader._f384a_(broken, null);
            Assert.Equal(broken, Assert.Single(reported));
            Assert.Contains("Line:", Assert.Single(reader._f3726_));
        }
        finally { SharedResources._f257c_ = old; }
    }

    // Moving a page to the folder's count (past the end once it is taken out, as the running
    // index of new pages can give) leaves the page in its folder instead of dropping it.
    [Fact]
    public void PageMovedPastTheEndStaysInItsFolder()
    {
        var kb = new _c166_();
        var tree = new FTTreeNode(null);
        var first = new FTCircuit(kb) { file_name = "a.ct" };
        tree._f32a2_(first);
        tree._f32a2_(new FTCircuit(kb) { file_name = "b.ct" });

        tree._f32a0_(first, 2);

        Assert.Equal(2, tree.Circuits.Count);
        Assert.Contains(first, tree.Circuits);
    }

    // The same for a subfolder moved to its parent's count: it stays in its parent.
    [Fact]
    public void FolderMovedPastTheEndStaysInItsParent()
    {
        var tree = new FTTreeNode(null);
        var first = new FTTreeNode(tree);
        tree._f3262_ = new List<FTTreeNode> { first, new FTTreeNode(tree) };

        tree.ModifyNodeInsertBefore(first, 2);

        Assert.Equal(2, tree._f3262_.Count);
        Assert.Contains(first, tree._f3262_);
    }

    // A layout update gives a folder's own drawing frame to its pages at any depth of the tree.
    [Fact]
    public void LayoutUpdateGivesNestedFolderItsOwnFrame()
    {
        var kb = new _c166_();
        string frame = Path.Combine(TempDir(), "frame.ct");
        var frameCircuit = new FTCircuit(kb);
        frameCircuit.Components.Add(FTCircuit._f24ac_(1, FTConnector._f2b1c_._e18f_, FTObject._c297_.Pneumatic, 1.0, false));
        Assert.True(new _c1eb_(kb)._f389a_(frame, frameCircuit, null, false, false, false, null));
        var root = new FTTreeNode(null);
        var folder = new FTTreeNode(root);
        var subfolder = new FTTreeNode(folder);
        root._f3262_ = new List<FTTreeNode> { folder };
        folder._f3262_ = new List<FTTreeNode> { subfolder };
        subfolder._f2125_.file_name = frame;
        var page = new FTCircuit(kb);
        page._f2125_._f25f3_ = true;
        subfolder._f32a2_(page);

        new FTProject(root)._f10f7_(null, kb);

        Assert.Contains(page.Components, c => c.GraphProps.layer == 0);
    }

    // The parts catalogue keeps a part's accessory numbers beside its pair group.
    [Fact]
    public void CataloguePartWithAccessoriesAndPairsReadsBack()
    {
        var part = new _c1eb_._c1f1_();
        part._fb44_();
        part.partno = "100";
        part.accessory_part_nos = "200;300";
        part._f14cd_ = new List<string[]> { new[] { "n", "v" } };
        string file = Path.Combine(TempDir(), "parts.db");

        Assert.True(new _c1eb_(null)._f3821_(new List<_c1eb_._c1f1_> { part }, null, file));
        _c1eb_._c1f1_ back = Assert.Single(new _c1eb_(null)._f391b_(file, false, false, null));

        Assert.Equal("200;300", back.accessory_part_nos);
        Assert.Equal("v", Assert.Single(back._f14cd_)[1]);
    }

    // A group whose language dictionary root element has an end tag of its own reads on past it.
    [Fact]
    public void GroupReadsOnPastItsDictionaryRootEndTag()
    {
        var kb = new _c166_();
        var tree = new FTTreeNode(null) { _f1113_ = "R" };
        tree._f32a2_(new FTCircuit(kb) { file_name = "a.ct" });
        string file = Path.Combine(TempDir(), "p.prj");
        Assert.True(new _c1eb_(kb)._f38b0_(file, new FTProject(tree), false, null));
        File.WriteAllText(file, File.ReadAllText(file).Replace("_f35d0_=\"R\" />", "_f35d0_=\"R\"></_f3692_>"));

        FTProject back = new _c1eb_(kb)._f3879_(file, null);

        Assert.Equal("R", back._f32a9_._f1113_);
        Assert.Equal("a.ct", Assert.Single(back._f32a9_.Circuits).file_name);
    }

    // Language texts embedded in a component keep their umlauts.
    [Fact]
    public void EmbeddedLanguageTextsKeepTheirUmlauts()
    {
        var de = new SharedResources._c11e_();
        Assert.True(new _c1eb_(null)._f37ec_("<_f3594_><text-strings><_f3569_ _f35d0_=\"~Size\" DE=\"Gr\u00f6\u00dfe\" /></text-strings></_f3594_>",
            new Dictionary<string, SharedResources._c11e_> { { "DE", de } }));
        Assert.Equal("Gr\u00f6\u00dfe", de["~Size"]);
    }
}
