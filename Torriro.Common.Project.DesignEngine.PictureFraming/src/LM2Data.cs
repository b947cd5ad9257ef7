/*
 * Holds letter data in two forms: LM2Data keeps three parallel 62-element arrays of counts, places
 * and widths, while LMXData maps each char to an LMXLetter holding a path string and a width.
 * LMXData keeps at most one entry per char. Adding a char that is already present, or updating or
 * removing one that is missing, does nothing and reports nothing. GetMaxHeight parses every stored
 * path with PathStringUtil to measure the letters.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Torriro.Common.Project.DesignEngine.PictureFraming
{
    public class LM2Data
    {
        /// <summary>
        /// The setters replace these arrays without checking length, so after a set they may differ
        /// from 62 and from each other.
        /// </summary>
        private int[] letterCount = new int[62];
        private int[] letterPlaces = new int[62];
        private float[] letterWidths = new float[62];
        
        public int[] LetterCount
        {
            get 
            { 
                return letterCount; 
            } 
            set 
            { 
                letterCount = value; 
            }
        }

        public int[] LetterPlaces
        {
            get 
            { 
                return letterPlaces; 
            } 
            set 
            { 
                letterPlaces = value; 
            }
        }

        public float[] LetterWidths
        {
            get 
            { 
                return letterWidths; 
            } 
            set 
            { 
                letterWidths = value; 
            }
        }
        
        public LM2Data()
        {

        }
    }

    /// <summary>
    /// A value type: GetLetter returns a copy, so setting properties on the result does not change
    /// the stored entry; use UpdateLetter instead.
    /// </summary>
    public struct LMXLetter
    {
        private char letter;
        private string pathStr;
        private float width;

        public char Letter
        {
            get { return letter; }
            set { letter = value; }
        }
        public string PathStr
        {
            get { return pathStr; }
            set { pathStr = value; }
        }
        public float Width
        {
            get { return width; }
            set { width = value; }
        }

        public LMXLetter(char letter, string data, float width)
        {
            this.letter = letter;
            this.pathStr = data;
            this.width = width;
        }
    }

    public class LMXData
    {
        private System.Collections.Hashtable letterLookup;

        public LMXData()
        {
            this.letterLookup = new System.Collections.Hashtable();
        }

        public void AddLetter(LMXLetter letterData)
        {
            // The first letter added for a char wins; later adds for the same char are ignored,
            // not merged or overwritten.
            if (letterLookup.ContainsKey(letterData.Letter))
                return;

            letterLookup.Add(letterData.Letter, letterData);
        }

        public void AddLetter(char letter, string data, float width)
        {
            var letterData = new LMXLetter(letter, data, width);
            AddLetter(letterData);
        }

        public LMXLetter? GetLetter(char letter)
        {
            if (!letterLookup.ContainsKey(letter))
                return null;

            return (LMXLetter)letterLookup[letter];
        }

        public void UpdateLetter(char letter, string data, float width)
        {
            // Only replaces an existing entry, so calling it for an absent char adds nothing.
            if (!letterLookup.ContainsKey(letter))
                return;

            letterLookup[letter] = new LMXLetter(letter, data, width);
        }

        public void RemoveLetter(char letter)
        {
            if (letterLookup.ContainsKey(letter))
            {
                letterLookup.Remove(letter);
            }
        }
        
        public float GetMaxHeight()
        {
            // One Circuits instance is reused as the parse target for every letter.
            var letterCircuits = new Circuits();
            RectangleF letterBounds;
            LMXLetter? letterData;

            float maxHeight = 0;

            foreach (char key in letterLookup.Keys)
            {
                letterData = (LMXLetter)letterLookup[key];
                if (!letterData.HasValue)
                    continue;

                PathStringUtil.Parse(letterData.Value.PathStr, letterCircuits, 0, true);
                letterBounds = letterCircuits.GetBoundsRec();

                // Top plus Height is the bottom edge of the bounds; bounds with Top 2 and Height
                // 10 give 12. With no letters, or with every bottom at or below 0, the result
                // stays 0.
                if (letterBounds.Top + letterBounds.Height > maxHeight)
                {
                    maxHeight = letterBounds.Top + letterBounds.Height;
                }
            }

            return maxHeight;
        }

        public List<char> GetSortedLetters()
        {
            var letters = new List<char>();

            foreach (char key in letterLookup.Keys)
            {
                letters.Add(key);
            }

            // Sorts by UTF-16 code value, so 'A' comes before 'a' and digits come before both.
            letters.Sort();
            return letters;

        }

        public int Count
        {
            get { return letterLookup.Count; }
        }

        public LMXData Clone()
        {
            var data = new LMXData();
            // Hashtable.Clone is shallow, but the values are boxed structs that are copied out on
            // read and replaced on update, so later changes to either table do not affect the
            // other.
            data.letterLookup = letterLookup.Clone() as System.Collections.Hashtable;

            return data;
        }
    }
}
