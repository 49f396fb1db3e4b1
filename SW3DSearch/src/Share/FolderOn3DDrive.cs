/*
 * Identifies a folder by ID and display name. Its Path is resolved from the ID on first read and
 * then cached in the struct.
 */
namespace SW3DSearch.Share
{
    public struct FolderOn3DDrive
    {
        public string ID { get; private set; }
        public string DisplayName { get; private set; }
        private string m_path;
        public string Path
        {
            get
            {
                // An empty ID returns m_path unchanged: empty after the constructor, or null for
                // default(FolderOn3DDrive).
                if (!string.IsNullOrEmpty(m_path) || string.IsNullOrEmpty(ID))
                {
                    return m_path;
                }

                m_path = WF3DDriveFolderBrowserDialog.Get3DDriveFolderPath(ID);

                return m_path;
            }
        }

        public FolderOn3DDrive(string folderId = "", string folderDisplayName = "")
        {
            this.ID = folderId;
            this.DisplayName = folderDisplayName;
            this.m_path = string.Empty;
        }

        public static FolderOn3DDrive Empty { get => new FolderOn3DDrive(string.Empty, string.Empty); }
    }
}
