using System;
using System.Collections.Generic;
using System.Linq;

namespace Torriro.Designer.Business
{
    /*
     *   +-------------------+    
     *   |                   |    
     *   |                   |    +---+
     *   |      Canvas       |    | X |
     *   |                   |    |   |
     *   |                   |    ++--+
     *   |  +-----+          |     |
     *   |  |imageN          |     |
     *   |  +-----+          |     |
     *   |          +------+ |     |
     *   |          |image1| |     |
     *   +-----+----+------+-+     |
     *         |      image2      |
     *         +------------------+
     */
    public class NestMapper
    {
        /// <summary>
        /// Padding shared by all instances and applied only inside drops. The drop canvas is shrunk
        /// by it once and the fit test by twice. All placements inside a drop are shifted by it.
        /// </summary>
        public static float MasterPad;
        
        private NestCanvas _canvas;
        protected NestCanvas Canvas { get {return _canvas;} }

        protected float CutoffEfficiency { get; private set; }

        protected int MaxNbrCandidateSprites { get; private set; }

        /// <summary>
        /// cutoffEfficiency is the ratio of total design area to sprite area at which the search
        /// stops. maxNbrCandidateSprites caps how many candidate sprites are tried.
        /// </summary>
        public NestMapper(NestCanvas canvas, float cutoffEfficiency, int maxNbrCandidateSprites)
        {
            _canvas = canvas;
            this.CutoffEfficiency = cutoffEfficiency;
            this.MaxNbrCandidateSprites = maxNbrCandidateSprites;
        }

        public NestMapper(NestCanvas canvas)
            : this(canvas, 1f, int.MaxValue)
        {
        }

        /// <summary>
        /// Returns how many of Extras did not fit when laid out after originalSprite's designs at
        /// the given size.
        /// </summary>
        public int GetSquareTolerance(List<ImageInfo> Extras, NestingSprite originalSprite, float sWidth, float sHeight)
        {
            List<ImageInfo> overFlow = new List<ImageInfo>();
            var smallSprite = MappingNoRec(Extras, originalSprite, sWidth, sHeight, out overFlow);
            return overFlow.Count;
        }

        /// <summary>
        /// Maps the designs from the list onto the sheet and returns the best sprite found. Designs that did not fit are returned as overflow
        /// </summary>
        public NestingSprite Mapping(List<ImageInfo> images, float sWidth, float sHeight, out List<ImageInfo> overflow)
        {
            // Each candidate is mapped at sWidth by sHeight. canvasMaxWidth and canvasMaxHeight
            // only decide when the search ends: when the width drops below the widest design, when
            // the efficiency is reached, or when the candidate cap is hit.
            int tempBadSpriteCount = 0;
            int goodSpriteCount = 0;
            List<ImageInfo> designSizes = new List<ImageInfo>(images);
            float totalAreaAllImages = designSizes.Select(a => a.Width * a.Height).Sum();
            float maximumWidth = designSizes.Select(a => a.Width).Max();
            // The starting height is the first design's height, so list order matters.
            float heightSum = designSizes.First().Height;

            NestingSprite result = null;
            float canvasMaxWidth = Canvas.UnlimitedSize, canvasMaxHeight = heightSum;

            // Each candidate overwrites overflow. Callers get the overflow of the last candidate
            // mapped, which need not be the returned sprite's.
            overflow = new List<ImageInfo>();
            while (canvasMaxWidth >= maximumWidth)
            {
                float a;
                NestingSprite candidateSprite = MappingRestrictedBox(designSizes, sWidth, sHeight, out overflow, out a);
                if (candidateSprite == null)
                {
                    tempBadSpriteCount++;
                    if (_canvas.getLowestHeightDeficit() == int.MaxValue)
                    {
                        canvasMaxHeight++;
                    }
                    else
                    {
                        canvasMaxHeight = canvasMaxHeight + _canvas.getLowestHeightDeficit();
                    }
                }
                else
                {
                    goodSpriteCount++;
                    if (result == null || result.Area > candidateSprite.Area)
                    {
                        result = candidateSprite;
                        // Example: designs totalling 800 on a sprite of 1000 give 0.8, which is
                        // under 1, so the search continues.
                        if (totalAreaAllImages / result.Area >= CutoffEfficiency)
                        {
                            break;
                        }
                    }
                    if (goodSpriteCount >= MaxNbrCandidateSprites)
                    {
                        break;
                    }
                    // The next width is one under the best sprite's. Height grows by the reported
                    // deficit, or by 1 when the deficit is the int.MaxValue marker.
                    canvasMaxWidth = result.Width - 1;
                    if (a == int.MaxValue)
                    {
                        canvasMaxHeight++;
                    }
                    else
                    {
                        canvasMaxHeight = canvasMaxHeight + a;
                    }
                }

                float bestSpriteArea = result.Area;
                // Steps width down or height up until the area lies between the total design area
                // and the best area. Example: 100 by 10 with best 900 and total 500 steps width to
                // 90, giving 900.
                while (canvasMaxWidth >= maximumWidth && !CandidateCanvasFeasable(canvasMaxWidth, canvasMaxHeight, bestSpriteArea, totalAreaAllImages, out bool candidateBigger, out bool candidateSmaller))
                {
                    if (candidateBigger)
                    {
                        canvasMaxWidth--;
                    }
                    if (candidateSmaller)
                    {
                        canvasMaxHeight++;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Tries to fit the given images together with the images of the original sprite, returning the ones that did not fit as overflow
        /// </summary>
        /// <param name="images">Images to add to the original sprite</param>
        /// <param name="ogSprite">Original sprite</param>
        /// <returns>Returns the new sprite with the mapped images</returns>
        public NestingSprite MappingNoRec(List<ImageInfo> images, NestingSprite ogSprite, float sWidth, float sHeight, out List<ImageInfo> overflow)
        {
            // Lengths
            int tempBadSpriteCount = 0;
            int goodSpriteCount = 0;

            // Get the length of the original spirte
            List<ImageInfo> ogImages = new List<ImageInfo>();
            // Only the sizes are kept; the original positions are laid out again.
            foreach (MappedImageInfo m in ogSprite.MappedImages)
            {
                ogImages.Add(m.ImageInfo);
            }

            // Order the images of the origanl and add the new ones
            List<ImageInfo> designSizes = new List<ImageInfo>(ogImages);
            // Only the original designs are sorted, and they stay in front because
            // MappingRestrictedBoxNoRec treats indices below their count as original.
            designSizes.Sort(ImageInfo.CompareHeight);
            designSizes.AddRange(images);

            // Area
            float totalAreaAllImages = designSizes.Select(a => a.Width * a.Height).Sum(); // All images that need to be fit inside.

            // Dimensions
            float maximumWidth = designSizes.Select(a => a.Width).Max(); // Maximum widths
            float heightSum = designSizes.First().Height; // Maximum height on each row

            // Sprite Variables
            NestingSprite result = null; // The sprite to return

            // Nest canvas
            float canvasMaxWidth = Canvas.UnlimitedSize, canvasMaxHeight = heightSum; // Ending Results

            overflow = new List<ImageInfo>();
            while (canvasMaxWidth >= maximumWidth)
            {
                float a;
                // Same search as Mapping, except that only originals are nested into drops.
                NestingSprite candidateSprite = MappingRestrictedBoxNoRec(designSizes, ogSprite, sWidth, sHeight, out overflow, out a);
                if (candidateSprite == null)
                {
                    tempBadSpriteCount++;
                    if (_canvas.getLowestHeightDeficit() == int.MaxValue)
                    {
                        canvasMaxHeight++;
                    }
                    else
                    {
                        canvasMaxHeight = canvasMaxHeight + _canvas.getLowestHeightDeficit();
                    }
                }
                else
                {
                    goodSpriteCount++;
                    if (result == null || result.Area > candidateSprite.Area)
                    {
                        result = candidateSprite;
                        if (totalAreaAllImages / result.Area >= CutoffEfficiency)
                        {
                            break;
                        }
                    }
                    if (goodSpriteCount >= MaxNbrCandidateSprites)
                    {
                        break;
                    }
                    canvasMaxWidth = result.Width - 1;
                    if (a == int.MaxValue)
                    {
                        canvasMaxHeight++;
                    }
                    else
                    {
                        canvasMaxHeight = canvasMaxHeight + a;
                    }
                }

                float bestSpriteArea = result.Area;
                while (canvasMaxWidth >= maximumWidth && !CandidateCanvasFeasable(canvasMaxWidth, canvasMaxHeight, bestSpriteArea, totalAreaAllImages, out bool candidateBigger, out bool candidateSmaller))
                {
                    if (candidateBigger)
                    {
                        canvasMaxWidth--;
                    }
                    if (candidateSmaller)
                    {
                        canvasMaxHeight++;
                    }
                }
            }
            return result;
        }

        #region Helper
        /// <summary>
        /// Takes the maxHeight and maxWidth and the struct of input designs and outputs a NestingSprite which is a positioned list of all the designs that could fit into the maxHeight and maxWidth input.
        /// The struct of input designs is outputted as a list of overflowDesigns that will be used in a future NestingSprite if the next iteration does not occur.
        /// </summary>
        /// <param name="imagesOrg">List of images to map</param>
        /// <param name="maxWidth">Width of sheet</param>
        /// <param name="maxHeight">Height of sheet</param>
        /// <param name="overFlow">OverFlow images</param>
        /// <param name="lowestFreeHeightDeficitTallestRightFlushedImage">closest fit design to the edge</param>
        /// <returns>NestSprite</returns>
        protected virtual NestingSprite MappingRestrictedBox(List<ImageInfo> imagesOrg, float maxWidth, float maxHeight, out List<ImageInfo> overFlow, out float lowestFreeHeightDeficitTallestRightFlushedImage)
        {
            List<ImageInfo> images = new List<ImageInfo>(imagesOrg);
            lowestFreeHeightDeficitTallestRightFlushedImage = 0;
            // The shared canvas is sized to the full sheet on every call.
            _canvas.SetCanvasDimensions(maxWidth, maxHeight); 
            overFlow = new List<ImageInfo>();

            // Holds every placed index, so the outer loop and the drops skip them.
            List<int> placedImages = new List<int>();

            NestingSprite spriteInfo = new NestingSprite();

            float progressHeight = 0;
            float imageWidthPlusX = 0;
            for (int i = 0; i < images.Count; i++)
            {
                if (!placedImages.Contains(i))
                {
                    if (_canvas.AddRectangle(images[i].Width, images[i].Height, out float x, out float y, out float availableHeightDeficit))
                    {
                        MappedImageInfo toAdd = new MappedImageInfo(x, y, images[i]);
                        spriteInfo.AddMappedImage(toAdd);
                        placedImages.Add(i);
                        // RecMappingRestrictedBox builds its own canvas per drop and does not use
                        // this mapper's canvas.
                        NestMapper mapper = new NestMapper(new NestCanvas(), 1f, images.Count);
                        mapper.RecMappingRestrictedBox(images,spriteInfo,toAdd,i,placedImages);
                        // Tracks the placement reaching furthest right, taking the taller on ties.
                        // Its height deficit is reported through the out parameter and added to
                        // the next search height.
                        float rightFlushHeight = toAdd.ImageInfo.Width + x;
                        if (rightFlushHeight > imageWidthPlusX || (rightFlushHeight == imageWidthPlusX && toAdd.ImageInfo.Height > progressHeight))
                        {
                            lowestFreeHeightDeficitTallestRightFlushedImage = availableHeightDeficit;
                            progressHeight = toAdd.ImageInfo.Height;
                            imageWidthPlusX = rightFlushHeight;
                        }
                    }
                    else
                    {
                        // Designs the canvas rejects go to overflow in list order.
                        overFlow.Add(images[i]);
                    }
                }
            }

            return spriteInfo;
        }

        /// <summary>
        /// Nests designs into each drop of currentImage and recurses into the drops of every design
        /// placed. Positions become absolute by adding the drop offset and currentImage's position.
        /// </summary>
        protected virtual NestingSprite RecMappingRestrictedBox(List<ImageInfo> images, NestingSprite spriteInfo, MappedImageInfo currentImage, int index, List<int> placedIndex)
        {
            foreach (ImageDrop id in currentImage.ImageInfo.Drops)
            {
                NestCanvas canvas =  new NestCanvas();
                // Example: a drop of 20 by 10 with MasterPad 1 gives a 19 by 9 canvas, while
                // willFitInDrop admits designs up to 18 by 8.
                canvas.SetCanvasDimensions(id.Width-MasterPad, id.Height-MasterPad);
                float progressHeight = 0;
                float imageWidthPlusX = 0;
                List<int> newDrop = willFitInDrop(id, images);

                for (int i = 0; i < newDrop.Count; i++)
                {
                    if (!placedIndex.Contains(newDrop[i]))
                    {
                        float padX = MasterPad;
                        float padY = MasterPad;

                        if (canvas.AddRectangle(images[newDrop[i]].Width, images[newDrop[i]].Height, out float x, out float y, out float availableHeightDeficit))
                        {
                            if(x == 0)
                            {
                                padX = MasterPad;
                            }

                            if(y == 0)
                            {
                                padY = MasterPad;
                            }
                            MappedImageInfo toAdd = new MappedImageInfo(padX+ x+currentImage.X+id.X, padY+y+currentImage.Y+id.Y, images[newDrop[i]]);
                            spriteInfo.AddMappedImage(toAdd);
                            // Recorded before recursing, so nested calls and the outer loop skip
                            // it.
                            placedIndex.Add(newDrop[i]);
                            NestMapper mapper = new NestMapper(new NestCanvas(), 1f, images.Count);
                            mapper.RecMappingRestrictedBox(images, spriteInfo, toAdd, i, placedIndex);

                            float rightFlushHeight = toAdd.ImageInfo.Width + x;
                            if (rightFlushHeight > imageWidthPlusX || (rightFlushHeight == imageWidthPlusX && toAdd.ImageInfo.Height > progressHeight))
                            {
                                progressHeight = toAdd.ImageInfo.Height;
                                imageWidthPlusX = rightFlushHeight;
                            }
                        }
                    }
                }
            }
            return spriteInfo;
        }

        /// <summary>
        /// Returns the indices of designs that fit the drop with MasterPad on every side, in list
        /// order.
        /// </summary>
        private List<int> willFitInDrop(ImageDrop drop, List<ImageInfo> list)
        {
            List<int> retval = new List<int>();
            list.ForEach(design =>
            {
                //Check Length
                if(design.Height <= (drop.Height - MasterPad*2) && design.Width <= (drop.Width - MasterPad * 2))
                {
                    retval.Add(list.IndexOf(design));
                }
            });
            return retval;
        }

        /// <summary>
        /// Like MappingRestrictedBox, but only the first og.MappedImages.Count designs are nested,
        /// and only among themselves. Added designs go straight onto the canvas.
        /// </summary>
        protected virtual NestingSprite MappingRestrictedBoxNoRec(List<ImageInfo> imagesOrg, NestingSprite og, float maxWidth, float maxHeight, out List<ImageInfo> overFlow, out float lowestFreeHeightDeficitTallestRightFlushedImage)
        {
            // Image Sizes
            List<ImageInfo> images = new List<ImageInfo>(imagesOrg);
            lowestFreeHeightDeficitTallestRightFlushedImage = 0;

            // Canvas
            _canvas.SetCanvasDimensions(maxWidth, maxHeight);
            

            // Get some imformation if we don't fit inside
            overFlow = new List<ImageInfo>();

            // Set up array to know when the image is mapped
            List<int> placedIndex = new List<int>();

            // Nesting Sprite
            NestingSprite spriteInfo = new NestingSprite();

            float progressHeight = 0;
            float imageWidthPlusX = 0;
            for (int i = 0; i < images.Count; i++)
            {
                if (!placedIndex.Contains(i))
                {
                    if (_canvas.AddRectangle(images[i].Width, images[i].Height, out float x, out float y, out float availableHeightDeficit))
                    {
                        MappedImageInfo toAdd = new MappedImageInfo(x, y, images[i]);
                        spriteInfo.AddMappedImage(toAdd);
                        placedIndex.Add(i);
                        NestMapper mapper = new NestMapper(new NestCanvas(), 1f, images.Count);

                        // Only images of the original sprite get nested into drops
                        if (i < og.MappedImages.Count)
                        {
                            // Indices in this range match the full list because originals come
                            // first.
                            mapper.RecMappingRestrictedBox(images.GetRange(0, og.MappedImages.Count), spriteInfo, toAdd, i, placedIndex);
                        }


                        float rightFlushHeight = toAdd.ImageInfo.Width + x;
                        if (rightFlushHeight > imageWidthPlusX || (rightFlushHeight == imageWidthPlusX && toAdd.ImageInfo.Height > progressHeight))
                        {
                            lowestFreeHeightDeficitTallestRightFlushedImage = availableHeightDeficit;
                            progressHeight = toAdd.ImageInfo.Height;
                            imageWidthPlusX = rightFlushHeight;
                        }
                    }
                    else
                    {
                        overFlow.Add(images[i]);
                    }
                }
            }

            return spriteInfo;
        }

        /// <summary>
        /// Determines the feasablity of continuing to iterate
        /// </summary>
        /// <param name="canvasMaxWidth">Max Canvas Width</param>
        /// <param name="canvasMaxHeight">Max Canvas Height</param>
        /// <param name="bestSpriteArea">Best Sprite Area</param>
        /// <param name="totalAreaAllImages">Total Area of List</param>
        /// <param name="candidateBiggerThanBestSprite">Is the Area bigger than the best sprite</param>
        /// <param name="candidateSmallerThanCombinedImages">Is the Area smaller than the combined images</param>
        /// <returns></returns>
        protected virtual bool CandidateCanvasFeasable(float canvasMaxWidth, float canvasMaxHeight, float bestSpriteArea, float totalAreaAllImages, out bool candidateBiggerThanBestSprite, out bool candidateSmallerThanCombinedImages)
        {
            // Get the area
            var area = canvasMaxWidth * canvasMaxHeight;

            candidateBiggerThanBestSprite = (area > bestSpriteArea);
            candidateSmallerThanCombinedImages = (area < totalAreaAllImages);

            // Feasible exactly when total design area ≤ area ≤ best area. Example: 30 by 20 gives
            // 600, which is feasible with total 500 and best 700.
            return !(candidateBiggerThanBestSprite || candidateSmallerThanCombinedImages);
        }
        #endregion
    }
}
