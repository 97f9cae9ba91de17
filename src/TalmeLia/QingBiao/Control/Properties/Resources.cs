using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;

namespace TalmeLia.QingBiao.Control.Properties
{

[DebuggerNonUserCode]
[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
internal class Resources
{
    private static ResourceManager resourceMan;

    private static CultureInfo resourceCulture;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal Resources()
    {
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    internal static ResourceManager ResourceManager
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            if (object.ReferenceEquals(resourceMan, null))
            {
                ResourceManager result = new ResourceManager("TalmeLia.QingBiao.Control.Properties.Resources", typeof(Resources).Assembly);
                resourceMan = result;
            }
            return resourceMan;
        }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    internal static CultureInfo Culture
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return resourceCulture;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            resourceCulture = value;
        }
    }

    internal static Bitmap BSJCBackground
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            object @object = ResourceManager.GetObject(StringTable.QingBiaoStrings.Get(21210), resourceCulture);
            return (Bitmap)@object;
        }
    }

    internal static Bitmap BSJCBtn
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            object @object = ResourceManager.GetObject(StringTable.QingBiaoStrings.Get(21242), resourceCulture);
            return (Bitmap)@object;
        }
    }

    internal static Bitmap BSJCHonerBtn
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            object @object = ResourceManager.GetObject(StringTable.QingBiaoStrings.Get(21260), resourceCulture);
            return (Bitmap)@object;
        }
    }

    internal static Bitmap BSJCRight
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            object @object = ResourceManager.GetObject(StringTable.QingBiaoStrings.Get(21288), resourceCulture);
            return (Bitmap)@object;
        }
    }

    internal static Bitmap checkdeatil
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            object @object = ResourceManager.GetObject(StringTable.QingBiaoStrings.Get(21310), resourceCulture);
            return (Bitmap)@object;
        }
    }

    internal static Bitmap ckxq
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            object @object = ResourceManager.GetObject(StringTable.QingBiaoStrings.Get(21336), resourceCulture);
            return (Bitmap)@object;
        }
    }

    internal static Bitmap confimDialogClose
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            object @object = ResourceManager.GetObject(StringTable.QingBiaoStrings.Get(21348), resourceCulture);
            return (Bitmap)@object;
        }
    }

    internal static string ControlPage
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return ResourceManager.GetString(StringTable.QingBiaoStrings.Get(21386), resourceCulture);
        }
    }

    internal static Bitmap copy
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            object @object = ResourceManager.GetObject(StringTable.QingBiaoStrings.Get(21412), resourceCulture);
            return (Bitmap)@object;
        }
    }

    internal static Bitmap Correct
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            object @object = ResourceManager.GetObject(StringTable.QingBiaoStrings.Get(21424), resourceCulture);
            return (Bitmap)@object;
        }
    }

    internal static Bitmap error
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            object @object = ResourceManager.GetObject(StringTable.QingBiaoStrings.Get(21442), resourceCulture);
            return (Bitmap)@object;
        }
    }

    internal static Bitmap finish
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            object @object = ResourceManager.GetObject(StringTable.QingBiaoStrings.Get(21456), resourceCulture);
            return (Bitmap)@object;
        }
    }

    internal static Bitmap homeBtnBSHover
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            object @object = ResourceManager.GetObject(StringTable.QingBiaoStrings.Get(21472), resourceCulture);
            return (Bitmap)@object;
        }
    }

    internal static Bitmap imgImport
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            object @object = ResourceManager.GetObject(StringTable.QingBiaoStrings.Get(21504), resourceCulture);
            return (Bitmap)@object;
        }
    }

    internal static Bitmap ImportKZJBtn
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            object @object = ResourceManager.GetObject(StringTable.QingBiaoStrings.Get(21526), resourceCulture);
            return (Bitmap)@object;
        }
    }

    internal static Bitmap KZJBJBtn
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            object @object = ResourceManager.GetObject(StringTable.QingBiaoStrings.Get(21554), resourceCulture);
            return (Bitmap)@object;
        }
    }

    internal static Bitmap KZJBJHonerBtn
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            object @object = ResourceManager.GetObject(StringTable.QingBiaoStrings.Get(21574), resourceCulture);
            return (Bitmap)@object;
        }
    }

    internal static Bitmap KZJZJ
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            object @object = ResourceManager.GetObject(StringTable.QingBiaoStrings.Get(21604), resourceCulture);
            return (Bitmap)@object;
        }
    }

    internal static Bitmap KZJZJBackground
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            object @object = ResourceManager.GetObject(StringTable.QingBiaoStrings.Get(21618), resourceCulture);
            return (Bitmap)@object;
        }
    }

    internal static Bitmap lksc
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            object @object = ResourceManager.GetObject(StringTable.QingBiaoStrings.Get(21652), resourceCulture);
            return (Bitmap)@object;
        }
    }

    internal static Bitmap NoDate
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            object @object = ResourceManager.GetObject(StringTable.QingBiaoStrings.Get(21664), resourceCulture);
            return (Bitmap)@object;
        }
    }

    internal static Bitmap noNetWork
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            object @object = ResourceManager.GetObject(StringTable.QingBiaoStrings.Get(21680), resourceCulture);
            return (Bitmap)@object;
        }
    }

    internal static Bitmap normal
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            object @object = ResourceManager.GetObject(StringTable.QingBiaoStrings.Get(21702), resourceCulture);
            return (Bitmap)@object;
        }
    }

    internal static Bitmap NormalBtn
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            object @object = ResourceManager.GetObject(StringTable.QingBiaoStrings.Get(21718), resourceCulture);
            return (Bitmap)@object;
        }
    }

    internal static string PDF1
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return ResourceManager.GetString(StringTable.QingBiaoStrings.Get(21740), resourceCulture);
        }
    }

    internal static string PDF11
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return ResourceManager.GetString(StringTable.QingBiaoStrings.Get(21752), resourceCulture);
        }
    }

    internal static string PDF13
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return ResourceManager.GetString(StringTable.QingBiaoStrings.Get(21766), resourceCulture);
        }
    }

    internal static string PDF15
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return ResourceManager.GetString(StringTable.QingBiaoStrings.Get(21780), resourceCulture);
        }
    }

    internal static string PDF16
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return ResourceManager.GetString(StringTable.QingBiaoStrings.Get(21794), resourceCulture);
        }
    }

    internal static string PDF17
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return ResourceManager.GetString(StringTable.QingBiaoStrings.Get(21808), resourceCulture);
        }
    }

    internal static string PDF18
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return ResourceManager.GetString(StringTable.QingBiaoStrings.Get(21822), resourceCulture);
        }
    }

    internal static string PDF2
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return ResourceManager.GetString(StringTable.QingBiaoStrings.Get(21836), resourceCulture);
        }
    }

    internal static string PDF24
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return ResourceManager.GetString(StringTable.QingBiaoStrings.Get(21848), resourceCulture);
        }
    }

    internal static string PDF28
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return ResourceManager.GetString(StringTable.QingBiaoStrings.Get(21862), resourceCulture);
        }
    }

    internal static string PDF29
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return ResourceManager.GetString(StringTable.QingBiaoStrings.Get(21876), resourceCulture);
        }
    }

    internal static string PDF31
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return ResourceManager.GetString(StringTable.QingBiaoStrings.Get(21890), resourceCulture);
        }
    }

    internal static string PDF35
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return ResourceManager.GetString(StringTable.QingBiaoStrings.Get(21904), resourceCulture);
        }
    }

    internal static string PDF36
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return ResourceManager.GetString(StringTable.QingBiaoStrings.Get(21918), resourceCulture);
        }
    }

    internal static string PDF38
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return ResourceManager.GetString(StringTable.QingBiaoStrings.Get(21932), resourceCulture);
        }
    }

    internal static string PDF39
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return ResourceManager.GetString(StringTable.QingBiaoStrings.Get(21946), resourceCulture);
        }
    }

    internal static string PDF4
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return ResourceManager.GetString(StringTable.QingBiaoStrings.Get(21960), resourceCulture);
        }
    }

    internal static string PDF41
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return ResourceManager.GetString(StringTable.QingBiaoStrings.Get(21972), resourceCulture);
        }
    }

    internal static string PDF44
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return ResourceManager.GetString(StringTable.QingBiaoStrings.Get(21986), resourceCulture);
        }
    }

    internal static string PDF45
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return ResourceManager.GetString(StringTable.QingBiaoStrings.Get(22000), resourceCulture);
        }
    }

    internal static string PDF48
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return ResourceManager.GetString(StringTable.QingBiaoStrings.Get(22014), resourceCulture);
        }
    }

    internal static string PDF5
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return ResourceManager.GetString(StringTable.QingBiaoStrings.Get(22028), resourceCulture);
        }
    }

    internal static string PDF50
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return ResourceManager.GetString(StringTable.QingBiaoStrings.Get(22040), resourceCulture);
        }
    }

    internal static string PDF51
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return ResourceManager.GetString(StringTable.QingBiaoStrings.Get(22054), resourceCulture);
        }
    }

    internal static string PDF52
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return ResourceManager.GetString(StringTable.QingBiaoStrings.Get(22068), resourceCulture);
        }
    }

    internal static string PDF54
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return ResourceManager.GetString(StringTable.QingBiaoStrings.Get(22082), resourceCulture);
        }
    }

    internal static string PDF6
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return ResourceManager.GetString(StringTable.QingBiaoStrings.Get(22096), resourceCulture);
        }
    }

    internal static string PDF66
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return ResourceManager.GetString(StringTable.QingBiaoStrings.Get(22108), resourceCulture);
        }
    }

    internal static string PDF9
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return ResourceManager.GetString(StringTable.QingBiaoStrings.Get(22122), resourceCulture);
        }
    }

    internal static Bitmap QB
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            object @object = ResourceManager.GetObject(StringTable.QingBiaoStrings.Get(22134), resourceCulture);
            return (Bitmap)@object;
        }
    }

    internal static Bitmap qbbtn
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            object @object = ResourceManager.GetObject(StringTable.QingBiaoStrings.Get(22142), resourceCulture);
            return (Bitmap)@object;
        }
    }

    internal static Bitmap qbcheckbg
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            object @object = ResourceManager.GetObject(StringTable.QingBiaoStrings.Get(22156), resourceCulture);
            return (Bitmap)@object;
        }
    }

    internal static Bitmap rghdzjb
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            object @object = ResourceManager.GetObject(StringTable.QingBiaoStrings.Get(22178), resourceCulture);
            return (Bitmap)@object;
        }
    }

    internal static Bitmap sdbjkzj
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            object @object = ResourceManager.GetObject(StringTable.QingBiaoStrings.Get(22196), resourceCulture);
            return (Bitmap)@object;
        }
    }

    internal static Bitmap success
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            object @object = ResourceManager.GetObject(StringTable.QingBiaoStrings.Get(22214), resourceCulture);
            return (Bitmap)@object;
        }
    }

    internal static Bitmap TBBJZJ
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            object @object = ResourceManager.GetObject(StringTable.QingBiaoStrings.Get(22232), resourceCulture);
            return (Bitmap)@object;
        }
    }

    internal static Bitmap TBZJBackground
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            object @object = ResourceManager.GetObject(StringTable.QingBiaoStrings.Get(22248), resourceCulture);
            return (Bitmap)@object;
        }
    }

    internal static Bitmap TransverseLine
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            object @object = ResourceManager.GetObject(StringTable.QingBiaoStrings.Get(22280), resourceCulture);
            return (Bitmap)@object;
        }
    }

    internal static Bitmap treeclosebtn
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            object @object = ResourceManager.GetObject(StringTable.QingBiaoStrings.Get(22312), resourceCulture);
            return (Bitmap)@object;
        }
    }

    internal static Bitmap TreeErrBtn
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            object @object = ResourceManager.GetObject(StringTable.QingBiaoStrings.Get(22340), resourceCulture);
            return (Bitmap)@object;
        }
    }

    internal static Bitmap treeopenbtn
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            object @object = ResourceManager.GetObject(StringTable.QingBiaoStrings.Get(22364), resourceCulture);
            return (Bitmap)@object;
        }
    }

    internal static Bitmap TreeRightBtn
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            object @object = ResourceManager.GetObject(StringTable.QingBiaoStrings.Get(22390), resourceCulture);
            return (Bitmap)@object;
        }
    }

    internal static Bitmap VerticalLine
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            object @object = ResourceManager.GetObject(StringTable.QingBiaoStrings.Get(22418), resourceCulture);
            return (Bitmap)@object;
        }
    }

    internal static Bitmap warn
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            object @object = ResourceManager.GetObject(StringTable.QingBiaoStrings.Get(22446), resourceCulture);
            return (Bitmap)@object;
        }
    }

    internal static Bitmap warning
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            object @object = ResourceManager.GetObject(StringTable.QingBiaoStrings.Get(22458), resourceCulture);
            return (Bitmap)@object;
        }
    }

    internal static Bitmap XFL
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            object @object = ResourceManager.GetObject(StringTable.QingBiaoStrings.Get(22476), resourceCulture);
            return (Bitmap)@object;
        }
    }

    internal static Bitmap XFLBackground
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            object @object = ResourceManager.GetObject(StringTable.QingBiaoStrings.Get(22486), resourceCulture);
            return (Bitmap)@object;
        }
    }

    internal static Bitmap YJDCBtn
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            object @object = ResourceManager.GetObject(StringTable.QingBiaoStrings.Get(22516), resourceCulture);
            return (Bitmap)@object;
        }
    }

    internal static Bitmap ZJBBtn
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            object @object = ResourceManager.GetObject(StringTable.QingBiaoStrings.Get(22534), resourceCulture);
            return (Bitmap)@object;
        }
    }

    internal static Bitmap ZJBHonerBtn
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            object @object = ResourceManager.GetObject(StringTable.QingBiaoStrings.Get(22550), resourceCulture);
            return (Bitmap)@object;
        }
    }

    /// <summary>控制价比较：判定条件的标签文字</summary>
    internal static string detectionKzjBj
    {
        get
        {
            return ResourceManager.GetString("detectionKzjBj", resourceCulture);
        }
    }

    /// <summary>控制价比较：判定条件的单位</summary>
    internal static string unit_Quan
    {
        get
        {
            return ResourceManager.GetString("unit_Quan", resourceCulture);
        }
    }
}
}
