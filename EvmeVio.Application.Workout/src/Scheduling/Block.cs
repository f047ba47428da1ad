/*
 * Maps a workout block between its in-memory form (Block) and its database row (BlockDB), and
 * loads, saves, updates and deletes those rows through the application data layer.
 * BlockDB.FromBlock and ToBlock convert between the two: colours become HTML colour strings, and
 * the block's sets are packed into one SetCount text column. Block's static loaders select BlockDB
 * rows by customer or block id and convert each one back. The instance methods convert the block
 * to a row before writing it. Methods that take no session open their own session and close it in
 * a finally block; the overloads that take a session leave it open for the caller.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using log4net;
using EvmeVio.Application.Database;
using EvmeVio.Application.Database.Attributes;
using EvmeVio.Application.Workout.WorkoutSet;
namespace EvmeVio.Application.Workout.Scheduling
{
    /// <summary>
    /// Row shape for blocks; each field with a DataField attribute maps to one column, and Id is
    /// stored in the BlockId column with a DataFieldIndex attribute.
    /// </summary>
    [DataTable("ExerciseBlockInfo")]
    public class BlockDB : Database.AbstractDataObject
    {
        public BlockDB()
        {
            
        }

        /// <summary>
        /// hex html color
        /// </summary>
        [DataField("BorderColor", true, DataFieldTypes.VarChar, 10)]
        public string BorderColor;

        [DataField("Description", false, DataFieldTypes.Text)]
        public string Description;

        [DataField("IconId", true, DataFieldTypes.Integer)]
        public int IconId;

        [DataField("BlockId", true, DataFieldTypes.VarChar, 36)]
        [DataFieldIndex(true)]
        public string Id;

        [DataField("IsDefault", false, DataFieldTypes.Boolean)]
        public bool IsDefault;

        [DataField("IsPublic", false, DataFieldTypes.Boolean)]
        public bool IsPublic;

        [DataField("Name", true, DataFieldTypes.VarChar, 250)]
        public string Name;

        /// <summary>
        /// Wird eingebaut wenn das Attribut in der DB gefüllt sein muss. 
        /// </summary>
        [DataField("AttributeTemplate", false, DataFieldTypes.VarChar, 128)]
        public string AttributeTemplate = "default";

        /// <summary>
        /// Carries no DataField attribute, and neither FromBlock nor ToBlock sets it.
        /// </summary>
        public bool PrintNameAsTitle;

        [DataField("RelatedCustomer", false, DataFieldTypes.VarChar, 36)]
        public string RelatedCustomer;

        /// <summary>
        /// Format: Configid1:SecCount1;Configid2:SecCount2;usw
        /// </summary>
        [DataField("SetCount", false, DataFieldTypes.VarChar, 150)]
        public string SetCount;

        /// <summary>
        /// hex html color
        /// </summary>
        [DataField("TextColor", true, DataFieldTypes.VarChar, 10)]
        public string TextColor;

        /// <summary>
        /// Copies every mapped field from the block and packs Sets into SetCount as
        /// "ConfigId:ExerciseCount" pairs joined by ';'. For example, sets with ConfigId "a" (count
        /// 3) and "b" (count 0) give "a:3;b:0;", which is then trimmed to "a:3;b:0".
        /// </summary>
        public static BlockDB FromBlock(Block block)
        {
            var b = new BlockDB
            {
                BorderColor = ColorTranslator.ToHtml(block.BorderColor),
                TextColor = ColorTranslator.ToHtml(block.TextColor),
                Name = block.Name,
                Description = block.Description,
                Id = block.Id,
                IconId = block.IconId,
                IsPublic = block.IsPublic,
                RelatedCustomer = block.RelatedCustomer,
                IsDefault = block.IsDefault,
                DBId = block.DBId,
                AttributeTemplate = block.AttributeTemplate
            };

            string sets = block.Sets.Aggregate("",
                                               (current, set) => current + (set.ConfigId + ":" + set.ExerciseCount + ";"));

            // Drops the trailing separator that Aggregate leaves after the last pair; with no sets
            // the string stays empty and is stored as "".
            if (sets.Length > 0)
                sets = sets.Substring(0, sets.Length - 1);

            b.SetCount = sets;
            return b;
        }

        /// <summary>
        /// Rebuilds a Block from the row; a null AttributeTemplate falls back to "default", the
        /// same value the field starts with.
        /// </summary>
        public Block ToBlock()
        {
            // new Block() runs the Block constructor, so the result starts with Start and End set
            // to now and one EmptySet per configured set.
            var b = new Block
                        {
                            TextColor = ColorTranslator.FromHtml(TextColor),
                            BorderColor = ColorTranslator.FromHtml(BorderColor),
                            Name = Name,
                            Description = Description,
                            Id = Id,
                            IconId = IconId,
                            IsPublic = IsPublic,
                            RelatedCustomer = RelatedCustomer,
                            IsDefault = IsDefault,
                            DBId = DBId,
                            AttributeTemplate = AttributeTemplate ?? "default"
                        };

            // Parses the SetCount format written by FromBlock: "a:3;b:0" yields the pairs ("a", 3)
            // and ("b", 0). Only ("a", 3) is passed to SetWorkoutSet, with the configuration that
            // WorkoutManager returns for "a". Int32.Parse throws if a pair has no ':' part or a
            // count that is not a number.
            if (!String.IsNullOrEmpty(SetCount))
            {
                string[] sets = SetCount.Split(";".ToCharArray());
                foreach (string set in sets)
                {
                    string[] si = set.Split(":".ToCharArray());
                    int c = Int32.Parse(si[1]);
                    if (c > 0)
                        b.SetWorkoutSet(WorkoutManager.Instance.GetSetConfiguration(si[0]), c);
                }
            }
            
            return b;
        }
    }

    /// <summary>
    /// In-memory workout block with display colours, a time span, ownership flags and its list of
    /// sets.
    /// </summary>
    public class Block : ICloneable
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof (Block));
        public int DBId = -1;
        private Color _borderColor = Color.IndianRed;
        private string _description;
        private DateTime _end;
        private int _iconId;
        private string _id;
        private string _name;
        private bool _public;
        private string _relatedCustomer;
        private List<AbstractSet> _sets;
        private DateTime _start;
        private Color _textColor = Color.Black;
        private string _usedAttributeTemplate = "";

        /// <summary>
        /// Registers BlockDB with the data layer the first time a Block is made while an
        /// application instance exists, so later selects and inserts know the row type.
        /// </summary>
        public Block()
        {
            if (EvmeVioApplication.Instance != null && !EvmeVioApplication.Instance.Datalayer.IsRegistered(typeof (BlockDB)))
            {
                EvmeVioApplication.Instance.Datalayer.RegisterDataObjectType(typeof (BlockDB));
            }

            _end = DateTime.Now;
            _start = DateTime.Now;
            _sets = new List<AbstractSet>();
            // Seeds one EmptySet per configured set: classic sets first, then functional, then
            // other. With no WorkoutManager configuration the list stays empty.
            if (WorkoutManager.Configuration != null)
            {
                foreach (WorkoutSetConfiguration set in WorkoutManager.Configuration.WorkoutClassicSets)
                {
                    _sets.Add(new EmptySet(set.Id));
                }

                foreach (WorkoutSetConfiguration set in WorkoutManager.Configuration.WorkoutFunctionalSets)
                {
                    _sets.Add(new EmptySet(set.Id));
                }

                foreach (WorkoutSetConfiguration set in WorkoutManager.Configuration.WorkoutOtherSets)
                {
                    _sets.Add(new EmptySet(set.Id));
                }
            }
        }
        #region Properties
        public Color BorderColor
        {
            get { return _borderColor; }
            set { _borderColor = value; }
        }

        public Color TextColor
        {
            get { return _textColor; }
            set { _textColor = value; }
        }

        /// <summary>
        /// Returns a new array each call, so changes to the returned array do not reach the block's
        /// own list.
        /// </summary>
        public AbstractSet[] Sets
        {
            get { return _sets.ToArray(); }
        }

        public DateTime Start
        {
            get { return _start; }
            set { _start = value; }
        }

        public DateTime End
        {
            get { return _end; }
            set { _end = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        public string Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string RelatedCustomer
        {
            get { return _relatedCustomer; }
            set { _relatedCustomer = value; }
        }

        public bool IsPublic
        {
            get { return _public; }
            set { _public = value; }
        }

        public bool IsDefault { get; set; }

        public string AttributeTemplate
        {
            get { return _usedAttributeTemplate; }
            set { _usedAttributeTemplate = value; }
        }

        public int IconId
        {
            get { return _iconId; }
            set { _iconId = value; }
        }
        #endregion
        #region Methods

        public void SetWorkoutSet(WorkoutSetConfiguration config, int exerciseCount)
        {
        }

        /// <summary>
        /// Deletes every BlockDB row whose BlockId equals this block's Id, inside the caller's
        /// session.
        /// </summary>
        public void DeleteFromDB(int session)
        {
            EvmeVioApplication.Instance.Datalayer.DeleteDataObjects(session, typeof (BlockDB),
                                                                      "BlockId='" + EscapeSqlValue(Id) + "'");
        }
        
        /// <summary>
        /// Opens its own session and closes it in the finally block only if OpenSession returned a
        /// value other than -1.
        /// </summary>
        public void DeleteFromDB()
        {
            int session = -1;
            try
            {
                session = EvmeVioApplication.Instance.Datalayer.OpenSession();
                DeleteFromDB(session);
            }
            finally
            {
                if (session != -1)
                    EvmeVioApplication.Instance.Datalayer.CloseSession(session);
            }

            
        }
        
        public void SaveBlockToDB(string customerId)
        {
            BlockDB b = BlockDB.FromBlock(this);
            int session = -1;
            try
            {
                session = EvmeVioApplication.Instance.Datalayer.OpenSession();
                SaveBlockToDB(session, customerId);
            }
            finally
            {
                if (session != -1)
                    EvmeVioApplication.Instance.Datalayer.CloseSession(session);
            }
            
        }

        /// <summary>
        /// Block wird um Klientenreferenz ergänzt
        /// </summary>
        /// <param name="session">DB-Sitzung</param>
        /// <param name="customerId">Klienten ID</param>
        public void SaveBlockToDB(int session, string customerId)
        {
            // The customer is set before conversion so the inserted row carries it in
            // RelatedCustomer.
            _relatedCustomer = customerId;
            BlockDB b = BlockDB.FromBlock(this);
            
            //assert single instance
            EvmeVioApplication.Instance.Datalayer.DeleteDataObjects(session, typeof(BlockDB), "BlockId='"+EscapeSqlValue(b.Id)+"'");
            
            // Because of the delete just above, saving the same Id twice leaves one row instead of
            // two.
            EvmeVioApplication.Instance.Datalayer.InsertDataObject(session, b);
        }
        
        /// <summary>
        /// Stamps the customer onto the block, then writes the converted row with UpdateDataObject
        /// in the given session.
        /// </summary>
        public void UpdateBlockInDB(int session, string customerId)
        {
            _relatedCustomer = customerId;
            BlockDB b = BlockDB.FromBlock(this);

            EvmeVioApplication.Instance.Datalayer.UpdateDataObject(session, true, b);
        }
        
        /// <summary>
        /// With createNew set and a stored default present, that stored row is updated to IsDefault
        /// false and a fresh block replaces it. If no default is found, a fresh block is made as
        /// well. The fresh block is default, not public and has a new id, and it is only returned,
        /// not written to the database here.
        /// </summary>
        public static Block GetDefaultBlock(string customerId, bool createNew)
        {
            Block b = LoadDefaultBlockFromDB(customerId);
            if (createNew && b != null)
            {
                b.IsDefault = false;
                // This update call takes no session argument, unlike the session-based calls
                // elsewhere in this class.
                EvmeVioApplication.Instance.Datalayer.UpdateDataObject(true, BlockDB.FromBlock(b));
                b = null;
            }

            if (b == null)
            {
                //default lade
                b = new Block();
                b.IsDefault = true;
                b.IsPublic = false;
                b.Id = ApplicationHelperTools.CreateId();
            }

            return b;
        }
        
        /// <summary>
        /// Selects this customer's rows where IsDefault is set. When several match, the last one
        /// converted is returned; when none match, the result is null.
        /// </summary>
        private static Block LoadDefaultBlockFromDB(string customerId)
        {
            int session = -1;

            Block b = null;
            try
            {
                session = EvmeVioApplication.Instance.Datalayer.OpenSession();

                Database.AbstractDataObject[] objs = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session,
                                                                                                                typeof
                                                                                                                    (
                                                                                                                    BlockDB),
                                                                                                                "RelatedCustomer='" +
                                                                                                                EscapeSqlValue(customerId) +
                                                                                                                "' AND IsDefault",
                                                                                                                null,
                                                                                                                false);
                foreach (BlockDB obj in objs)
                {
                    b = obj.ToBlock();
                }
            }
            finally
            {
                if (session != -1)
                    EvmeVioApplication.Instance.Datalayer.CloseSession(session);
            }

            return b;
        }

        /// <summary>
        /// Runs in the caller's session. If more than one row has the id, the last one wins; if
        /// none has it, the result is null.
        /// </summary>
        public static Block LoadBlockFromDB(int session, string blockId)
        {
            Database.AbstractDataObject[] objs = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session,
                                                                                                            typeof (
                                                                                                                BlockDB),
                                                                                                            "BlockId='" +
                                                                                                            EscapeSqlValue(blockId) + "'",
                                                                                                            null, false);
            Block result = null;
            foreach (BlockDB obj in objs)
            {
                result = obj.ToBlock();
            }

            return result;
        }

        /// <summary>
        /// Returns every block of the customer; the "Name" argument is passed to SelectDataObjects
        /// as the ordering column. With no matches, the result is an empty array.
        /// </summary>
        public static Block[] LoadBlocksFromDB(string customerId)
        {
            int session = -1;
            var list = new List<Block>();
            try
            {
                session = EvmeVioApplication.Instance.Datalayer.OpenSession();

                Database.AbstractDataObject[] objs = EvmeVioApplication.Instance.Datalayer.SelectDataObjects(session,
                                                                                                                typeof
                                                                                                                    (
                                                                                                                    BlockDB),
                                                                                                                "RelatedCustomer='" +
                                                                                                                EscapeSqlValue(customerId) +
                                                                                                                "'", "Name",false);
                foreach (BlockDB obj in objs)
                {
                    list.Add(obj.ToBlock());
                }
            }
            finally
            {
                if (session != -1)
                    EvmeVioApplication.Instance.Datalayer.CloseSession(session);
            }

            

            return list.ToArray();
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside the quoted filter text, e.g. a'b
        /// becomes a''b; null stays null.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

                /// <summary>
                /// Copies the fields into a new Block and appends " - Kopie" to the name. The Id is
                /// kept, DBId keeps its -1 default and IsDefault stays false. The _sets field is
                /// assigned the same list object rather than a new list.
                /// </summary>
                public object Clone()
        {
            return new Block
                       {Id = _id, _borderColor = _borderColor, _textColor = _textColor, _end = _end, _start = _start, _sets = _sets, _name = _name + " - Kopie", _description =  _description, _iconId = _iconId, _public = _public, _relatedCustomer = _relatedCustomer,AttributeTemplate = AttributeTemplate};
        }
        #endregion
    }
}
