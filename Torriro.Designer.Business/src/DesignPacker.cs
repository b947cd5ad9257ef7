/*
 * Lays designs out on as few fixed-size sheets as it can by trying orientation variants of the
 * design list and keeping the best layout. PackDesigns stores the sheet size in static fields and
 * builds the variants with GenerateRotationLists. ProcessList then maps each variant with
 * NestMapper, sheet by sheet, until no design overflows, and keeps the variants with the fewest
 * sheets. When there are more than two variants, two halves run in parallel and their merged
 * results are filtered again. Any remaining ties are settled by ScoreSheets on the area of the
 * last sheet.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Torriro.Designer.Business
{
    public class DesignPacker
    {
        public DesignPacker()
        {
           
        }

        /// <summary>
        /// Set by each PackDesigns call and read by ProcessList and ScoreSheets, so the value is
        /// shared by every caller of this class.
        /// </summary>
        private static float sheetWidth;
        private static float sheetHeight;

        /// <summary>
        /// Returns one layout as a list of sprites, one per sheet in order, or null when no variant
        /// could be mapped.
        /// </summary>
        public static List<NestingSprite> PackDesigns(bool checkAllRotations, float SheetWidth, float SheetHeight, List<ImageInfo> images, float threshold)
        {
            sheetHeight = SheetHeight;
            sheetWidth = SheetWidth;

            List<List<ImageInfo>> imageLists = new List<List<ImageInfo>>();
            List<List<NestingSprite>> sheets = new List<List<NestingSprite>>();

            GenerateRotationLists(images, imageLists, checkAllRotations, threshold);

            //Parrallelize the magic
            var baseCount = imageLists.Count / 2;
            // With more than two variants the count is 2^n with n of at least 2. It is therefore
            // even, and the two ranges of half the count each cover every variant between them.
            if (imageLists.Count > 2)
            {
                // Each half returns only its own best variants, so the merged list has to be
                // filtered again below.
                Parallel.Invoke
                (
                    () => { var processed = ProcessList(imageLists.GetRange(0, baseCount)); lock (sheets) { sheets.AddRange(processed); } },
                    () => { var processed = ProcessList(imageLists.GetRange(baseCount, baseCount)); lock (sheets) { sheets.AddRange(processed); } }
                );

                //filter sheets
                var smallestSheetsCount = sheets.Count > 0 ? sheets[0].Count : 0;
                var smallestExtrasCount = smallestSheetsCount > 0 ? sheets[0][0].MappedImages.Count : 0;
                // Keeps only the variants with the fewest sheets. An entry with fewer sheets than
                // recorded removes every entry before it; i is then reset to 0, and the loop's ++i
                // moves on to index 1, so the new first entry is not rechecked. Example: sheet
                // counts 3, 2, 2 leave the two 2-sheet entries, and the equal-count rule may then
                // drop the second.
                for (int count = sheets.Count, i = 0; i < count; ++i)
                {
                   if (sheets[i] is null || sheets[i].Count == 0)
                   {
                        sheets.RemoveAt(i);
                        --i;
                        --count;
                   }
                   else if (sheets[i].Count < smallestSheetsCount)
                   {
                        smallestSheetsCount = sheets[i].Count;
                        smallestExtrasCount = sheets[i][0].MappedImages.Count;
                        sheets.RemoveRange(0, i);
                        count -= i;
                        i = 0;
                   }
                   else if (sheets[i].Count == smallestSheetsCount)
                   {
                        // Among equal sheet counts, drops an entry whose first sheet holds more
                        // mapped designs than the recorded one.
                        if (smallestExtrasCount < sheets[i][0].MappedImages.Count)
                        {
                            sheets.RemoveAt(i);
                            --i;
                            --count;
                        }
                   }
                   else
                   {
                        sheets.RemoveAt(i);
                        --i;
                        --count;
                   }
                }
            }
            else
            {
                sheets.AddRange(ProcessList(imageLists));
            }

            // The exception is thrown and caught here only to turn an empty result into null.
            try
            {
                if (sheets.Count > 1)
                    return ScoreSheets(sheets);
                if (sheets.Count == 0)
                    throw (new NoUsableLayoutException());
                return sheets[0];
            }
            catch(NoUsableLayoutException e)
            {
                string message = e.ToString();
                // Null is the no-layout result, for example when every variant had a design
                // larger than the sheet.
                return null;
            }
        }

        /// <summary>
        /// Reduces the size of the sheets by the smallest design count
        /// </summary>
        public static List<int> ReduceDesigns(List<int> designCounts, out List<int> OverFlow)
        {
            List<int> counts = new List<int>(designCounts);
            // Example: counts 6, 9, 4 give a minimum of 4, reduced counts 1, 2, 1 and overflow 2,
            // 1, 0. An empty list makes Min throw, and a minimum of 0 makes the integer division
            // throw.
            var min = counts.Min();

            OverFlow = new List<int>();

            // Sets the overflow
            OverFlow = counts.Select(x => x % min).ToList();

            // Reduces the design counts 
            counts = counts.Select(x => x / min).ToList();

            return counts;
        }

        /// <summary>
        /// Picks the variant whose last sheet has the smallest area, measured against the full
        /// sheet area. If no last sheet is smaller than that, index 0 is returned.
        /// </summary>
        private static List<NestingSprite> ScoreSheets(List<List<NestingSprite>> sheets)
        {
            // Maps a position to a sheet index; here it lists every index in order.
            List<int> cutoff = new List<int>();

            for (int i = 0; i < sheets.Count; ++i)
            {
                cutoff.Add(i);
            }

            int bestIndex = 0;
            List<ImageInfo> Extras = new List<ImageInfo>();
            AddExtras(Extras);
            var bestArea = sheetWidth * sheetHeight;
            for (int i = 0; i < cutoff.Count; ++i)
            {
                var mapper = new NestMapper(new NestCanvas(), 1f, 100);
                mapper.GetSquareTolerance(Extras, sheets[cutoff[i]].Last(), sheets[cutoff[i]].Last().Width, sheets[cutoff[i]].Last().Height);
                if (sheets[cutoff[i]].Last().Area < bestArea)
                {
                    bestArea = sheets[cutoff[i]].Last().Area;
                    bestIndex = i;
                }
            }

            if (cutoff.Count == 0)
                throw (new NoUsableLayoutException());

            return sheets[cutoff[bestIndex]];
        }

        /// <summary>
        /// Fills the list with 100 designs of 4 by 4 with id -1.
        /// </summary>
        private static void AddExtras(List<ImageInfo> extras)
        {
            for (var i = 0; i < 100; ++i)
            {
                extras.Add(new ImageInfo(4f, 4f, -1));
            }
        }

        /// <summary>
        /// Without checkAll, the caller's list itself becomes the single variant. Otherwise
        /// baseList is sorted in place, and each design before the cutoff gets both orientations,
        /// giving 2^cutoff variants.
        /// </summary>
        private static void GenerateRotationLists(List<ImageInfo> baseList, List<List<ImageInfo>> outputLists, bool checkAll, float threshold)
        {
            // If not all rotations then just return the one set
            if (!checkAll)
            {
                outputLists.Add(baseList);
                return;
            }

            // Else if all
            List<List<ImageInfo>> tempOut = new List<List<ImageInfo>>();
            baseList.Sort(ImageInfo.CompareAspectRatio);
            GenerateRotationListsRec(0, GetRotationCutOff(baseList, threshold), baseList, baseList.ToList(), tempOut);
            outputLists.AddRange(tempOut.ToList());
        }

        /// <summary>
        /// Returns the index of the first design whose long-side-to-short-side ratio is below
        /// threshold, or the count when there is none. Example: ratios 3, 2.5, 1.2 with threshold 2
        /// give 2, so only the first two designs are tried both ways.
        /// </summary>
        private static int GetRotationCutOff(List<ImageInfo> baseList, float threshold)
        {
            float aspect;

            for (var i = 0; i < baseList.Count; ++i)
            {
                if (baseList[i].Height > baseList[i].Width)
                {
                    aspect = baseList[i].Height / baseList[i].Width;
                }
                else
                {
                    aspect = baseList[i].Width / baseList[i].Height;
                }

                if (aspect < threshold)
                {
                    return i;
                }
            }

            return baseList.Count;
        }

        /// <summary>
        /// Works depth-first. At depth i it first stores a copy of design i as given, then the
        /// value RotateNinety returns, recursing after each. At i == size a snapshot of temp is
        /// added, so output gets 2^size lists with the unrotated variant first. Designs at and
        /// after size are the same objects as in baseList.
        /// </summary>
        private static void GenerateRotationListsRec(int i, int size, List<ImageInfo> baseList, List<ImageInfo> temp, List<List<ImageInfo>> output)
        {
            if (i == size)
            {
                output.Add(temp.ToList());
                return;
            }

            temp[i] = new ImageInfo(baseList[i].Width, baseList[i].Height, baseList[i].id, baseList[i].Drops);
            GenerateRotationListsRec(i + 1, size, baseList, temp, output);
            temp[i] = baseList[i].RotateNinety();
            GenerateRotationListsRec(i + 1, size, baseList, temp, output);
        }

        /// <summary>
        /// Returns the variants with the fewest sheets. Ties are settled first by fewer designs
        /// overflowing the first sheet, then by a smaller first-sheet area, and variants equal on
        /// all three are all returned. The result is empty when every variant has a design larger
        /// than the sheet.
        /// </summary>
        private static List<List<NestingSprite>> ProcessList(List<List<ImageInfo>> imageLists)
        {
            List<List<NestingSprite>> result = new List<List<NestingSprite>>();
            // Starts at int.MaxValue so the first variant that gets mapped always becomes the
            // first result.
            int spriteCount = int.MaxValue;
            int ultimateExtraCount = int.MaxValue;
            float spriteArea = int.MaxValue;
            for (int k = 0; k < imageLists.Count; ++k)
            {
                // Sorting changes the caller's inner lists. An empty list throws in the mapper.
                imageLists[k].Sort(ImageInfo.CompareHeight);

                //Skip the list if an image is too big
                if (imageLists[k].Exists(image => image.Height > sheetHeight || image.Width > sheetWidth))
                {
                    // Designs are checked only in the orientation they have in this variant.
                    continue;
                }

                List<ImageInfo> images = imageLists[k];
                NestCanvas canvas = new NestCanvas();
                List<NestingSprite> spriteList = new List<NestingSprite>();

                List<ImageInfo> oFlow;

                // The first sheet uses efficiency cutoff 5 and up to as many candidate sprites as
                // the first variant has designs; later sheets use cutoff 1. All sheets of one
                // variant share this canvas.
                NestMapper mapper = new NestMapper(canvas, 5f, imageLists[0].Count);
                spriteList.Add(mapper.Mapping(images, sheetWidth, sheetHeight, out oFlow));
                // Only the first sheet's overflow count and area feed the comparison below.
                int intermediateExtraCount = oFlow.Count;
                float intermediateSpriteArea = spriteList[0].Area;

                // Maps the leftover designs again, one sprite per sheet, until nothing overflows.
                while (oFlow.Count != 0)
                {
                    images = oFlow;
                    NestMapper overflowMapper = new NestMapper(canvas, 1f, imageLists[0].Count);
                    spriteList.Add(overflowMapper.Mapping(images, sheetWidth, sheetHeight, out oFlow));
                }

                // spriteList always holds at least the first sprite, so the second test is always
                // true.
                if (spriteList.Count < spriteCount && spriteList.Count != 0)
                {
                    spriteCount = spriteList.Count;
                    ultimateExtraCount = intermediateExtraCount;
                    spriteArea = intermediateSpriteArea;
                    result.Clear();
                    result.Add(spriteList);
                }
                else if (spriteList.Count == spriteCount)
                {
                    if (ultimateExtraCount > intermediateExtraCount)
                    {
                        ultimateExtraCount = intermediateExtraCount;
                        spriteArea = intermediateSpriteArea;
                        result.Clear();
                        result.Add(spriteList);
                    }
                    else if (ultimateExtraCount == intermediateExtraCount)
                    {
                        if (spriteArea > intermediateSpriteArea)
                        {
                            spriteArea = intermediateSpriteArea;
                            result.Clear();
                            result.Add(spriteList);
                        }
                        else if (spriteArea == intermediateSpriteArea)
                        {
                            result.Add(spriteList);
                        }
                    }
                }
            }
            return result;
        }
    }
}
