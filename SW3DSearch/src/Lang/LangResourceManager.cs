using System.Resources;

namespace SW3DSearch.Lang
{
    /// <summary>
    /// Chooses the string table for the host's language. The English table is used until
    /// Initialize runs, for a language that has no table here, and for one whose table is not
    /// shipped in the assembly.
    /// </summary>
    public class LangResourceManager
    {
        public static LangResourceManager Instance { get; } = new LangResourceManager();

        public ResourceManager ResourceManager { get; private set; } = en_US.Resources.ResourceManager;

        /// <summary>
        /// Reads the host's language, named as its lang folder is (the help paths use the same
        /// name), and keeps the matching table for Lang.Resources to hand out.
        /// </summary>
        public void Initialize()
        {
            ResourceManager table;
            switch (SwAddin.SwApp.GetCurrentLanguage())
            {
                case "czech": table = cs_CZ.Resources.ResourceManager; break;
                case "german": table = de_DE.Resources.ResourceManager; break;
                case "spanish": table = es_ES.Resources.ResourceManager; break;
                case "french": table = fr_FR.Resources.ResourceManager; break;
                case "italian": table = it_IT.Resources.ResourceManager; break;
                case "japanese": table = ja_JP.Resources.ResourceManager; break;
                case "korean": table = ko_KR.Resources.ResourceManager; break;
                case "polish": table = pl_PL.Resources.ResourceManager; break;
                case "portuguese-brazilian": table = pt_BR.Resources.ResourceManager; break;
                case "russian": table = ru_RU.Resources.ResourceManager; break;
                case "turkish": table = tr_TR.Resources.ResourceManager; break;
                case "chinese-simplified": table = zh_CN.Resources.ResourceManager; break;
                case "chinese": table = zh_TW.Resources.ResourceManager; break;
                default: table = en_US.Resources.ResourceManager; break;
            }
            bool shipped = typeof(LangResourceManager).Assembly.GetManifestResourceInfo(table.BaseName + ".resources") != null;
            ResourceManager = shipped ? table : en_US.Resources.ResourceManager;
        }
    }
}
