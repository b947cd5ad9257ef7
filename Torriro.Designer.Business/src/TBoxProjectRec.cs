/*
 * An asset record for a box project whose state is a BoxSetupInfo plus notes. The setup travels as
 * XML through BoxSaveFormat: GetXML writes it with the record ID, and SetXML reads the setup and
 * ID back and reloads the base record for that ID. LoadWBX decrypts the first line of a WBX file
 * after a three-character prefix, applies it through SetXML and converts sizes to the current unit
 * of measure. Load and Clone build on these, and Save writes the file, renders a thumbnail and
 * saves the asset with a repository-relative path.
 */
using System;
using System.IO;

using Torriro.Common;
using Torriro.Common.Business;
using Torriro.Common.Core;
using Torriro.Plugins.Boxes;
using Torriro.Common.Project.DesignEngine.PictureFraming;
using Environment = System.Environment;
 
namespace Torriro.Designer.Business
{
    public class TBoxProjectRec : AssetRec
    {
        private BoxSetupInfo setupInfo;
        private string notes;

        public TBoxProjectRec()
            : base()
        {
            notes = string.Empty;
            base.AssetTypeID = Types.Project.Box.guid;
            // Each new record gets a fresh ID and a null InsertDT, so IsInserted is false until a
            // stored record sets it.
            base.ID = Guid.NewGuid();
            this.setupInfo = new BoxSetupInfo();
            base.InsertDT = null;
        }

        public BoxSetupInfo SetupInfo { get { return this.setupInfo; } }

        /// <summary>
        /// return the proj xml
        /// </summary>
        public string ProjectXML
        {
            get
            {
                return GetXML();
            }
            set
            {
                SetXML(value);
            }
        }

        public bool IsInserted
        {
            get
            {
                return (InsertDT != null);
            }
        }

        public float OutsideWidth
        {
            get 
            { 
                return setupInfo.Width;
            }
            set 
            { 
                setupInfo.Width = value;
            }
        }

        public float OutsideHeight
        {
            get 
            { 
                return setupInfo.Height; 
            }
            set 
            { 
                setupInfo.Height = value; 
            }
        }

        public String Notes
        {
            get { return notes; }
            set { notes = value; }
        }

        public string GetXML()
        {
            var formatter = new BoxSaveFormat();
            return formatter.BoxToXML(this.setupInfo, this.ID.Value);
        }

        public void SetXML(string xml)
        {
            var formatter = new BoxSaveFormat();
            (BoxSetupInfo SetupInfo, Guid ID) = formatter.BoxFromXML(xml);
            this.setupInfo = SetupInfo;
            this.ID = ID;
            // base.Load runs after the ID from the XML is applied, so record fields come from
            // storage for that ID.
            base.Load(ID);
        }

        protected void ConvertToCurrentUOM(MasterType recordUOM, string projectXML)
        {
            // The projectXML argument is not used; only the setup is converted.
            ConvertToCurrentUOM(recordUOM);
        }

        public void InitBox(Guid boxID)
        {
            if (setupInfo == null)
                setupInfo = new BoxSetupInfo();


            setupInfo.BoxID = boxID;
            var plugin = PluginManager.GetPluginsHelper().BoxByID(boxID);
            // Without a plugin the parameter list is emptied and the unit of measure is left
            // unchanged; with one, the list holds the plugin's defaults in the current unit.
            if (plugin == null)
            {
                setupInfo.Parameters = new System.Collections.Generic.List<float>();
            }
            else
            {
                setupInfo.Parameters = new System.Collections.Generic.List<float>();
                setupInfo.UnitOfMeasure = CoreGlobals.CurrentUnitOfMeasure.Guid;
                SetupInfo.Parameters.AddRange(plugin.ParameterDefaults(CoreGlobals.CurrentUnitOfMeasure.Guid));
            }
        }

        public override bool Load(Guid projectID)
        {
            base.Load(projectID);

            //Use the actual file to get the sizes
            this.LoadWBX(GetFileInfo()?.FullName);

            return true;
        }

        public void ConvertToCurrentUOM(MasterType recordUOM)
        {
            if (setupInfo == null) return;
            setupInfo.ConvertToCurrentUOM(recordUOM);
        }

        public void LoadWBX(string fileName)
        {
            if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName)) return;

            string[] lines = File.ReadAllLines(fileName); 
            if (null == lines || lines.Length == 0) throw new ReadFileException();

            string line = lines[0];
            // The first line must hold at least the three-character prefix; e.g. a 40-character
            // line is decrypted from its last 37 characters.
            if (string.IsNullOrEmpty(line) || line.Length < 3) throw new ReadFileException("File is empty");

            line = line.Substring(3, line.Length - 3);

            FileEncryption crypto = new FileEncryption();
            line = crypto.Decrypt(new EncryptionKey(EncryptionKey.KeyType.Box), line);
            if (string.IsNullOrEmpty(line)) throw new ReadFileException("Error decrypting file");

            this.SetXML(line);
            // Sizes are converted from the unit recorded in the file to the current one.
            this.ConvertToCurrentUOM(Types.TypeFromID(setupInfo.UnitOfMeasure));
        }

        public TBoxProjectRec Clone()
        {
            var newProj = new TBoxProjectRec();
            // The XML carries this record's ID, so the clone replaces its fresh constructor ID
            // with the source's ID and runs base.Load for it.
            newProj.SetXML(this.GetXML());
            return newProj;
        }

        public void Save(string fileName)
        {

            ProjectExport.SaveWBX(this, fileName);

            #region thumbnailProcessing
            var repos = new RepositoryList();
            // The first repository matching the file name, if any, supplies RepositoryID and the
            // relative FilePath below.
            repos.LoadByFileName(fileName); 
            var currRepos = repos.Count > 0 ? repos[0] : null;
            // The thumbnail below is rendered before FilePath is changed, so its name comes from
            // the FilePath held before this save.
            var plugin = PluginManager.GetPluginsHelper().BoxByID(this.setupInfo.BoxID);

            //Save the new thumbnail first, then update asset information
            this.Image = Torriro.Common.Project.RenderEngine.ProjectRender.RenderBox(this.SetupInfo, plugin, Path.GetFileNameWithoutExtension(this.FilePath), this.ID.Value, true);

            this.RepositoryID = currRepos != null ? currRepos.Id : Guid.Empty;
            this.FilePath = currRepos != null ? fileName.Substring(currRepos.DirectoryPath.Length) : fileName;
            //Now save out asset
            this.SaveAsset();
            #endregion
        }
    }
}
