/*
 * Describes one release with its version, stability flag, date text, change log and downloads, and
 * offers a copy plus views of the change log split by change type. Copy builds new lists and fills
 * them through each item's own Copy. The four type views filter Changes on every read and return a
 * fresh list, so editing their result leaves Changes untouched.
 */
using System;
using System.Collections.Generic;

namespace taldario.PDFCreator.Core.Services.Update
{
    public class Release
    {
        public Version Version { get; set; }
        public bool IsStable { get; set; }
        public string ReleaseDate { get; set; }
        public List<ChangeLogItem> Changes { get; set; }
        public List<Download> Downloads { get; set; }

        /// <summary>
        /// The copy shares the same Version object and date string but gets its own lists; a null
        /// Changes or Downloads becomes an empty list in the copy, so callers of the copy need not
        /// check for null.
        /// </summary>
        public Release Copy()
        {
            var copy = new Release
            {
                Version = Version,
                IsStable = IsStable,
                ReleaseDate = ReleaseDate,
                Changes = new List<ChangeLogItem>(),
                Downloads = new List<Download>()
            };

            if (Changes != null)
            {
                foreach (var change in Changes)
                {
                    copy.Changes.Add(change.Copy());
                }
            }
            
            if (Downloads != null)
            {
                foreach (var download in Downloads)
                {
                    copy.Downloads.Add(download.Copy());
                }
            }
            
            return copy;
        }

        public List<ChangeLogItem> Incompatible
        {
            get
            {
                if (Changes == null)
                {
                    return new List<ChangeLogItem>();
                }
                
                // Type is a string compared case-sensitively with the enum member's name, such as
                // "Incompatible"; an entry whose Type names none of the four members shows up in
                // none of these views.
                return Changes.FindAll(change => change.Type == UpdateChangeType.Incompatible.ToString());
            }
        }

        public List<ChangeLogItem> Features
        {
            get
            {
                if (Changes == null)
                {
                    return new List<ChangeLogItem>();
                }
                
                return Changes.FindAll(change => change.Type == UpdateChangeType.Feature.ToString());
            }
        }

        public List<ChangeLogItem> Bugfixes
        {
            get
            {
                if (Changes == null)
                {
                    return new List<ChangeLogItem>();
                }
                
                return Changes.FindAll(change => change.Type == UpdateChangeType.Bugfix.ToString());
            }
        }

        public List<ChangeLogItem> Other
        {
            get
            {
                if (Changes == null)
                {
                    return new List<ChangeLogItem>();
                }
                
                return Changes.FindAll(change => change.Type == UpdateChangeType.Other.ToString());
            }
        }
    }
}
