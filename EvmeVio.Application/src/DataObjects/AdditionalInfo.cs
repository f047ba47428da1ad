using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace EvmeVio.Application.DataObjects
{
	/// <summary>
	/// Represents various additional information about a EvmeVio customer.
	/// </summary>
	[Serializable]
	public class AdditionalInfo
	{
		private string _familyDoctor = "";
		/// <summary>
		/// The stored string is a comma list with no leading comma and no outer whitespace. The
		/// getter strips them again as a second guard.
		/// </summary>
		private string _keywords = "";
		private string _other = "";

        #region Properties

        /// <summary>
        /// The family doctor.
        /// </summary>
        public string FamilyDoctor
        {
            get { return _familyDoctor; }
            set { _familyDoctor = value ?? ""; }
        }

        /// <summary>
        /// Other stuff.
        /// </summary>
        public string Other
        {
            get { return _other; }
            set { _other = value ?? ""; }
        }

        /// <summary>
        /// The keywords, seperated by a comma(,).
        /// </summary>
        public string Keywords
        {
            // Only one leading comma is removed, and spaces around inner entries remain. " a, b"
            // therefore splits into "a" and " b".
            get { return _keywords.StartsWith(",") ? _keywords.Substring(1).Trim() : _keywords.Trim(); }
            set
            {
                _keywords = value ?? "";
                
                if (_keywords.StartsWith(","))
                {
                    _keywords = _keywords.Substring(1);
                }

                _keywords = _keywords.Trim();
            }
        }

        /// <summary>
        /// Add a single keyword to the keyword collection.
        /// </summary>
        /// <remarks>
        /// Given keywords must not be null. Comma chars in a given keyword will result in
        /// stripping all after the first occurence. AddKeyword will do nothing, if you are
        /// trying to add an already existing keyword.
        /// </remarks>
        public void AddKeyword(string keyword)
        {
            // Everything from the first comma onward is dropped, so "a,b" adds only "a". A null
            // keyword throws here.
            if (keyword.Contains(','))
            {
                keyword = keyword.Remove(keyword.IndexOf(','));
            }

            // Keywords never returns null, so this branch is never taken. An empty list splits
            // into a single "" entry.
            if (Keywords == null)
            {
                Keywords = keyword;
            }
            else
            {
                List<string> temporaryList = new List<string>(Keywords.Split(",".ToCharArray()));
                // Matching is exact and case-sensitive, so "Yoga" and "yoga" are both kept.
                if (temporaryList.Contains(keyword))
                {
                    return;
                }

                if (!string.IsNullOrEmpty(keyword))
                {
                    temporaryList.Add(keyword);
                    Keywords = CreateKeywords(temporaryList);
                }
            }
        }
		/// <summary>
		/// Add a array of keywords.
		/// </summary>
		/// <param name="keywords"></param>
		public void AddKeywords(string[] keywords)
		{
			if(keywords == null)
			{
				return;
			}
			
			// Duplicates are checked against the existing entries and against keywords added
			// earlier in the same array.
			List<string> templist = new List<string>(
				(Keywords ?? string.Empty).Split(",".ToCharArray()));

			foreach (string keyword in keywords)
			{
				if(!string.IsNullOrEmpty(keyword) && !templist.Contains(keyword))
				{
					templist.Add(keyword);
				}
			}
			Keywords = CreateKeywords(templist);
		}
		/// <summary>
		/// Remove a keyword from the keyword collection.
		/// </summary>
		/// <remarks>
		/// Does nothing, if the given keyword is not part of the collection.
		/// </remarks>
		/// <param name="keyword"></param>
		public void RemoveKeyword(string keyword)
		{
			if (Keywords == null)
			{
				return;
			}
			
			// Only the first exact, case-sensitive occurrence is removed.
			List<string> temporaryList = new List<string>(Keywords.Split(",".ToCharArray()));
			
			if (!temporaryList.Contains(keyword))
			{
				return;
			}
			
			temporaryList.Remove(keyword);
			Keywords = CreateKeywords(temporaryList);
		}

		/// <summary>
		/// Creates the Keywordcollection.
		/// </summary>
		/// <param name="list"></param>
		/// <returns></returns>
		private string CreateKeywords(List<string> list)
		{
			// Empty entries are skipped. A comma is written unless the entry equals the last list
			// element, so a list ending in "" leaves a trailing comma that the Keywords setter
			// keeps. Example: ["a","b",""] gives "a,b,".
			using (StringWriter writer = new StringWriter())
			{
				foreach (string keyword in list)
				{
					if (!string.IsNullOrEmpty(keyword))
					{
						writer.Write(keyword);
						// The comparison is by value, not position, so an earlier entry equal to
						// the last one also gets no comma. Example: ["a","b","a"] gives "ab,a".
						if (keyword != list[list.Count - 1])
						{
							writer.Write(",");
						}
					}
				}
				return writer.ToString();
			}
		}

		/// <summary>
		/// Removes a array of keywords.
		/// </summary>
		/// <param name="keywords"></param>
		public void RemoveKeywords(string[] keywords)
		{
			if (keywords == null)
			{
				return;
			}

			List<string> templist = new List<string>(
				(Keywords ?? string.Empty).Split(",".ToCharArray()));

			foreach (string keyword in keywords)
			{
				// Null or empty entries reach Remove as well. Remove(null) removes nothing from
				// the split list, and Remove("") drops one empty entry.
				if (string.IsNullOrEmpty(keyword) || templist.Contains(keyword))
				{
					templist.Remove(keyword);
				}
			}
			Keywords = CreateKeywords(templist);
		}

		#endregion
	}
}
