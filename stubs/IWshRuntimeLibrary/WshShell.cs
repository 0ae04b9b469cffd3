// 代わり (stand-in): Windows Script Host Object Model (IWshRuntimeLibrary) のショートカットの代わりです。
// makeShortCut が使う WshShell.CreateShortcut と IWshShortcut の七つのプロパティと Save だけを持ち、
// Save はショートカットのファイルに「名前=値」の行を書きます。本物と同じく COM オブジェクトを渡すので、
// Marshal.ReleaseComObject で解放できます。Windows では本物を参照します。
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace IWshRuntimeLibrary
{
    // 関数表の並びはこの宣言の順です (IUnknown の三つの後)。
    [ComImport, Guid("F935DC23-1CF0-11D0-ADB9-00C04FD58A0B"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IWshShortcut
    {
        /// <summary>
        /// Only setters are declared here, whereas the real IWshShortcut also lets these properties
        /// be read.
        /// </summary>
        string TargetPath { set; }
        string Arguments { set; }
        string WorkingDirectory { set; }
        string Hotkey { set; }
        int WindowStyle { set; }
        string Description { set; }
        string IconLocation { set; }
        void Save();
    }

    public class WshShell
    {
        /// <summary>
        /// QueryInterface in the table returns the same pointer with success for any interface id,
        /// and AddRef and Release always return 1 and free nothing; real COM objects refuse unknown
        /// ids and free themselves when the count reaches zero.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        delegate int QueryInterfaceMethod(IntPtr self, ref Guid iid, out IntPtr obj);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        delegate int Method(IntPtr self);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        delegate int SetString(IntPtr self, [MarshalAs(UnmanagedType.BStr)] string value);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        delegate int SetInt(IntPtr self, int value);

        // ショートカットごとのファイルのパスと、設定された値
        static readonly Dictionary<IntPtr, string> paths = new Dictionary<IntPtr, string>();
        static readonly Dictionary<IntPtr, Dictionary<string, string>> values = new Dictionary<IntPtr, Dictionary<string, string>>();

        // 関数表のもとのデリゲート (解放されないよう持ち続けます)
        static readonly Delegate[] methods =
        {
            new QueryInterfaceMethod((IntPtr self, ref Guid iid, out IntPtr obj) => { obj = self; return 0; }),
            new Method(self => 1),
            new Method(self => 1),
            setter("TargetPath"),
            setter("Arguments"),
            setter("WorkingDirectory"),
            setter("Hotkey"),
            new SetInt((self, value) => { values[self]["WindowStyle"] = value.ToString(); return 0; }),
            setter("Description"),
            setter("IconLocation"),
            new Method(self => { File.WriteAllLines(paths[self], values[self].Select(v => v.Key + "=" + v.Value)); return 0; }),
        };

        static readonly IntPtr vtable = makeVtable();

        static SetString setter(string name)
        {
            return (self, value) => { values[self][name] = value; return 0; };
        }

        static IntPtr makeVtable()
        {
            IntPtr table = Marshal.AllocHGlobal(IntPtr.Size * methods.Length);
            for (int i = 0; i < methods.Length; i++)
            {
                Marshal.WriteIntPtr(table, i * IntPtr.Size, Marshal.GetFunctionPointerForDelegate(methods[i]));
            }
            return table;
        }

        public object CreateShortcut(string PathLink)
        {
            IntPtr self = Marshal.AllocHGlobal(IntPtr.Size);
            Marshal.WriteIntPtr(self, vtable);
            paths[self] = PathLink;
            values[self] = new Dictionary<string, string>();
            return Marshal.GetObjectForIUnknown(self);
        }
    }
}
