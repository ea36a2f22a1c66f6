/*
 * Presents one key of one ResourceData as a cell for a TableRecord, passing Value, Comment and
 * Flag straight through to a ResourceData.Record, so edits land in that resource's dictionaries
 * and set its NeedSave. The two icon properties are recomputed by StyleHelper from the comment and
 * flag on each read.
 */
using System;
using System.Drawing;
using System.Globalization;

namespace LSACreator
{
    public class TableRecordCulture
    {
        public Boolean IsReadOnly
        {
            // Follows the underlying resource, which is read-only for the neutral resource loaded
            // from an assembly.
            get { return Resource.IsReadOnly; }
        }

        public TableRecord Owner { get; private set; }

        public CultureInfo Culture
        {
            get { return Resource.Culture; }
        }
        public ResourceData Resource
        {
            get { return ResourceRecord.Owner; }
        }
        public ResourceData.Record ResourceRecord { get; private set; }
        

        public String Key
        {
            get { return ResourceRecord.Key; }
        }

        public String Value
        {
            get
            {
                return ResourceRecord.Value;
            }
            set
            {
                ResourceRecord.Value = value;
            }
        }
        public String Comment
        {
            get
            {
                return ResourceRecord.Comment;
            }
            set
            {
                ResourceRecord.Comment = value;
            }
        }
        public Image CommentIcon
        {
            get
            {
                return StyleHelper.GetCommentImage(Comment, true);
            }
        }

        public TranslationFlag Flag
        {
            get
            {
                return ResourceRecord.Flag;
            }
            set
            {
                ResourceRecord.Flag = value;
            }
        }

        public Image FlagIcon
        {
            get
            {
                return StyleHelper.GetFlagImage(Flag, true);
            }
        }

        public TableRecordCulture(TableRecord owner, ResourceData resource)
        {
            Owner = owner;
            // The Record is bound to the owner's Key, which does not need to exist in the resource
            // yet.
            ResourceRecord = resource[owner.Key];
        }
    }
}
