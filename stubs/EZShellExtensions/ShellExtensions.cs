// Stand-in for LogicNP EZShellExtensions, the base classes of GalriVia's Explorer thumbnail and
// preview extensions (003_GalriVia/src/FTThumbnail). There is no Explorer here: registering an
// extension records its type in Registered, and a caller playing the shell's part hands a
// thumbnail extension its file and asks for the thumbnail through GetThumbnail.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace LogicNP.EZShellExtensions
{
    /// <summary>Names a document type (ProgID or extension) a shell extension is registered for.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class TargetExtensionAttribute : Attribute
    {
        public string Extension;
        public bool IsProgID;
        public TargetExtensionAttribute(string extension, bool isProgID) { Extension = extension; IsProgID = isProgID; }
    }

    /// <summary>Names a document type a thumbnail provider is registered for.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class ThumbnailProviderAttribute : Attribute
    {
        public string Extension;
        public bool IsProgID;
        public ThumbnailProviderAttribute(string extension, bool isProgID) { Extension = extension; IsProgID = isProgID; }
    }

    /// <summary>The extensions registered so far, with the document types their attributes name.</summary>
    public static class Registered
    {
        public static readonly Dictionary<Type, string[]> Types = new Dictionary<Type, string[]>();

        internal static void Add(Type t)
        {
            Types[t] = t.GetCustomAttributes(typeof(TargetExtensionAttribute), false).Cast<TargetExtensionAttribute>().Select(a => a.Extension)
                .Concat(t.GetCustomAttributes(typeof(ThumbnailProviderAttribute), false).Cast<ThumbnailProviderAttribute>().Select(a => a.Extension)).ToArray();
        }

        internal static void Remove(Type t) { Types.Remove(t); }
    }

    public class GetThumbnailEventArgs : EventArgs
    {
        public int Width;
        public GetThumbnailEventArgs(int width) { Width = width; }
    }

    public class ThumbnailEventArgs : EventArgs
    {
        public int Width, Height;
        public ThumbnailEventArgs(int width, int height) { Width = width; Height = height; }
    }

    /// <summary>Thumbnail provider (Windows Vista and later): the shell asks for a bitmap of one file.</summary>
    public abstract class ThumbnailProvider
    {
        public string TargetFile { get; private set; }

        protected abstract Bitmap OnGetThumbnail(GetThumbnailEventArgs e);

        /// <summary>The shell's request: a thumbnail of file at most width pixels wide.</summary>
        public Bitmap GetThumbnail(string file, int width)
        {
            TargetFile = file;
            return OnGetThumbnail(new GetThumbnailEventArgs(width));
        }

        public static void RegisterExtension(Type t) { Registered.Add(t); }
        public static void UnRegisterExtension(Type t) { Registered.Remove(t); }
    }

    /// <summary>Thumbnail extension (Windows XP shell): the shell asks for a bitmap of one file.</summary>
    public abstract class ThumbnailExtension
    {
        public string TargetFile { get; private set; }

        protected abstract Bitmap OnGetThumbnail(ThumbnailEventArgs e);

        /// <summary>The shell's request: a thumbnail of file of the given size.</summary>
        public Bitmap GetThumbnail(string file, int width, int height)
        {
            TargetFile = file;
            return OnGetThumbnail(new ThumbnailEventArgs(width, height));
        }

        public static void RegisterExtension(Type t) { Registered.Add(t); }
        public static void UnRegisterExtension(Type t) { Registered.Remove(t); }
    }

    public class ShellMenuItem
    {
        public string Caption, Verb, HelpString;
        public bool OwnerDraw;
    }

    public class ShellMenu
    {
        public readonly List<ShellMenuItem> Items = new List<ShellMenuItem>();

        public ShellMenuItem AddItem(string caption, string verb, string helpString)
        {
            ShellMenuItem item = new ShellMenuItem { Caption = caption, Verb = verb, HelpString = helpString };
            Items.Add(item);
            return item;
        }
    }

    public class GetMenuitemsEventArgs : EventArgs
    {
        public ShellMenu Menu = new ShellMenu();
    }

    public class EZSMeasureItemEventArgs : EventArgs
    {
        public int ItemWidth, ItemHeight;
    }

    public class EZSDrawItemEventArgs : EventArgs
    {
        public Graphics Graphics;
        public Rectangle Bounds;
    }

    /// <summary>Context-menu extension (the drawing preview in Explorer's menu); no shell here opens a menu.</summary>
    public abstract class ContextMenuExtension
    {
        public string[] TargetFiles { get; private set; }

        protected abstract bool OnInitialize();
        protected abstract void OnGetMenuItems(GetMenuitemsEventArgs e);
        protected virtual void OnMeasureMenuItem(EZSMeasureItemEventArgs e) { }
        protected virtual void OnDrawMenuItem(EZSDrawItemEventArgs e) { }

        public static void RegisterExtension(Type t) { Registered.Add(t); }
        public static void UnRegisterExtension(Type t) { Registered.Remove(t); }
    }
}
