// 代わり (stand-in): Visual Basic ランタイム (Microsoft.VisualBasic.dll) の代わりです。
// Debian の Mono にはないため、Form1 が使う ProjectData.EndApp と
// DesignerGeneratedAttribute だけを持ちます。Windows では本物を参照します。
using System;

namespace Microsoft.VisualBasic.CompilerServices
{
    public sealed class ProjectData
    {
        // VB の End と同じく、プロセスを終了します。
        public static void EndApp()
        {
            Environment.Exit(0);
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class DesignerGeneratedAttribute : Attribute
    {
    }
}
