/*
 * Defines the data for one share request: which share commands apply, the target file format, the
 * file name, a folder given by both id and path, and whether PackNGo is set.
 */
using System;
using System.ComponentModel;
using System.Windows.Media;

namespace SW3DSearch.Share
{
    /// <summary>
    /// This is a value type, so assigning or passing it copies every field.
    /// </summary>
    public struct ShareInfo
    {
        public swShareCommandTab_e ShareCommand;
        public swFileFormat_e ShareFileFormat;
        public string FileName;
        public string FolderId;
        public string FolderPath;
        public bool PackNGo;
    }

    /// <summary>
    /// The values are explicit, so each one stays stable if members are reordered. Each Description
    /// holds display text along with the file extensions.
    /// </summary>
    public enum swFileFormat_e
    {
        [Description("Tellenix Systemes 3DXML (*.3dxml)")]
        swFileFormat_3DXml = 0,
        [Description("SOLIDWORKS Part (*.sldprt)")]
        swFileFormat_SldPrt = 1,
        [Description("Adobe 2D PDF (*.pdf)")]
        swFileFormat_Pdf = 2,
        [Description("STEP AP203 (*.step;*.stp)")]
        swFileFormat_StepAP203 = 3,
        [Description("STEP AP214 (*.step;*.stp)")]
        swFileFormat_StepAP214 = 4,
        [Description("STL (*.stl)")]
        swFileFormat_Stl = 5,
        [Description("IGS (*.igs)")]
        swFileFormat_Igs = 6,
        [Description("Drawing Exchange Format (*.dxf)")]
        swFileFormat_Dxf = 7,
        [Description("AutoCAD Drawing (*.dwg)")]
        swFileFormat_Dwg = 8,
        [Description("Portable Network Graphics (*.png)")]
        swFileFormat_PNG = 9,
        [Description("SOLIDWORKS Assembly (*.sldasm,*.zip, *.sldpkg)")]
        swFileFormat_AssmZIP = 10,
        [Description("SOLIDWORKS Drawing (*.slddrw)")]
        swFileFormat_Slddrw = 11,
        [Description("STEP AP242 (*.step;*.stp)")]
        swFileFormat_StepAP242 = 12
    }

    /// <summary>
    /// These are flags with power-of-two values, so commands combine bitwise, for example ShareFile
    /// | HomeByMe = 1 | 8 = 9.
    /// </summary>
    [Flags]
    public enum swShareCommandTab_e
    {
        /// <summary>
        /// None is 0, which means no command, and it carries no Description.
        /// </summary>
        None = 0,
        [Description("Share file")]
        ShareFile = 1,
        [Description("Share in community")]
        ShareInCommunity = 2,
        [Description("MAKERS community")]
        MakersCommunity = 4,
        [Description("HomeByMe")]
        HomeByMe = 8
    }
}
