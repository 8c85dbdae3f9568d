namespace RelatedObjects.Storage
{
    /// <summary>
    /// The Tag of a folder node under a drive in the tree: the drive's id and the folder's path
    /// below the drive root, e.g. "Books\SciFi".
    /// </summary>
    public class LocationDirectory
    {
        public LocationDirectory(string drive_Id, string rootpath)
        {
            this.Drive_Id = drive_Id;
            this.Rootpath = rootpath;
        }

        public string Drive_Id { get; set; }

        public string Rootpath { get; set; }
    }
}
