/*
 * Keeps eight numeric editors for a ticket's opening size, four borders and outside size in step.
 * Outside width equals opening width plus the left and right borders, and outside height equals
 * opening height plus the top and bottom borders. Each adds twice calcReveal() when
 * ApplyBottomLayer is false. After an edit the caller passes SizeEditUpdate a code from "1" to
 * "8", and each code decides which value to solve for from which fields are non-zero. The Change*
 * helpers each solve that relation for one field, while NoBorders, OutsideLocked and
 * IsMultiOpening switch read-only states through EnableControls.
 */
using Torriro.Common.Controls;
using Torriro.RM.UI;
namespace Torriro.Designer.UI;
public class TicketSizeEdit
{
    private readonly WizUpDown2 edOpWidth;
    
    private readonly WizUpDown2 edOpHeight;

    private readonly WizUpDown2 edBorLeft;

    private readonly WizUpDown2 edBorRight;

    private readonly WizUpDown2 edBorTop;

    private readonly WizUpDown2 edBorBottom;

    private readonly WizUpDown2 edOutWidth;

    private readonly WizUpDown2 edOutHeight;

    /// <summary>
    /// Invoked afresh by every formula that needs it, so a changed reveal takes effect on the next
    /// recompute.
    /// </summary>
    private CalcTotalReveal calcReveal;

    /// <summary>
    /// 0 lets case "3" copy a lone bottom border to the other sides; 1 lets case "4" copy a lone
    /// top border.
    /// </summary>
    private int borderOrder;

    /// <summary>
    /// The four temp fields hold borders stashed when NoBorders is set or by SetTempBorders, and
    /// are written back when it is cleared; they start at 0.
    /// </summary>
    private float tempBorTop;

    private float tempBorBottom;

    private float tempBorLeft;

    private float tempBorRight;

    private bool noBorders;

    private bool outsideLocked;

    private bool isMultiOpening;

    public bool ApplyBottomLayer
    {
        get
        {
            return applyBottomLayer;
        }
        set
        {
            applyBottomLayer = value;
        }
    }
    /// <summary>
    /// When false, every formula adds 2 × calcReveal() to the outside size on both axes.
    /// </summary>
    private bool applyBottomLayer = true;

    public bool ApplyOpFirst
    {
        get
        {
            return applyOpFirst;
        }
        set
        {
            applyOpFirst = value;
        }
    }
    /// <summary>
    /// When true, an entered opening is kept and the outside is recomputed from it, unless the
    /// outside is locked.
    /// </summary>
    private bool applyOpFirst = true;

    public bool ApplyEvenBorders
    {
        get
        {
            return applyEvenBorders;
        }
        set
        {
            applyEvenBorders = value;
        }
    }
    /// <summary>
    /// Lets cases "3" and "4" copy one entered border to the other three.
    /// </summary>
    private bool applyEvenBorders = true;

    public int BorderOrder
    {
        get
        {
            return borderOrder;
        }
        set
        {
            borderOrder = value;
        }
    }

    public bool NoBorders
    {
        get
        {
            return noBorders;
        }
        set
        {
            noBorders = value;
            // Read-only states change first; then the borders are either stashed and zeroed or
            // restored from the stash.
            EnableControls();
            if (noBorders)
            {
                tempBorTop = edBorTop.Value;
                tempBorBottom = edBorBottom.Value;
                tempBorLeft = edBorLeft.Value;
                tempBorRight = edBorRight.Value;
                edBorTop.Value = 0;
                edBorBottom.Value = 0;
                edBorLeft.Value = 0;
                edBorRight.Value = 0;
            }
            else
            {
                edBorTop.Value = tempBorTop;
                edBorBottom.Value = tempBorBottom;
                edBorLeft.Value = tempBorLeft;
                edBorRight.Value = tempBorRight;
            }
            // The locked side stays fixed: with the outside locked the opening absorbs the border
            // change, otherwise the outside follows. Example: opening 100, borders 10 and 10,
            // outside 120, unlocked; setting NoBorders zeroes the borders and outside width
            // becomes 100.
            if (outsideLocked)
            {
                ChangeXInside();
                ChangeYInside();
            }
            else
            {
                ChangeXOutside();
                ChangeYOutside();
            }
        }
    }

    public bool NonZeroBorders => edBorLeft.Value > 0 || edBorTop.Value > 0 || edBorRight.Value > 0 || edBorBottom.Value > 0;

    /// <summary>
    /// Same test as NonZeroBorders, but on the stashed values.
    /// </summary>
    public bool NonZeroTempBorders => tempBorLeft > 0 || tempBorTop > 0 || tempBorRight > 0 || tempBorBottom > 0;

    public bool ApplySidesLocked
    {
        get
        {
            return applySidesLocked;
        }
        set
        {
            applySidesLocked = value;
        }
    }
    /// <summary>
    /// When true, the left and right borders are kept equal.
    /// </summary>
    private bool applySidesLocked = true;

    public bool OutsideLocked
    {
        get
        {
            return outsideLocked;
        }
        set
        {
            outsideLocked = value;
            EnableControls();
        }
    }

    public bool IsMultiOpening
    {
        get
        {
            return isMultiOpening;
        }
        set
        {
            isMultiOpening = value;
            EnableControls();
        }
    }

    public TicketSizeEdit(WizUpDown2 openingWidth, WizUpDown2 openingHeight, WizUpDown2 borderLeft, WizUpDown2 borderRight, WizUpDown2 borderTop, WizUpDown2 borderBottom, WizUpDown2 outsideWidth, WizUpDown2 outsideHeight, CalcTotalReveal calcReveal)
    {
        edOpWidth = openingWidth;
        edOpHeight = openingHeight;
        edBorLeft = borderLeft;
        edBorRight = borderRight;
        edBorTop = borderTop;
        edBorBottom = borderBottom;
        edOutWidth = outsideWidth;
        edOutHeight = outsideHeight;
        this.calcReveal = calcReveal;
    }

    private void EnableControls()
    {
        edOutWidth.ReadOnly = outsideLocked;
        edOutHeight.ReadOnly = outsideLocked;
        edBorTop.ReadOnly = noBorders;
        edBorBottom.ReadOnly = noBorders;
        edBorLeft.ReadOnly = noBorders;
        edBorRight.ReadOnly = noBorders;
        // The opening stays editable unless it would only mirror a locked outside with no borders,
        // or the ticket has several openings.
        edOpWidth.ReadOnly = (noBorders && outsideLocked) || isMultiOpening;
        edOpHeight.ReadOnly = (noBorders && outsideLocked) || isMultiOpening;
    }

    /// <summary>
    /// Stashes the current borders without zeroing them, so a later NoBorders = false restores
    /// these values.
    /// </summary>
    public void SetTempBorders()
    {
        tempBorTop = edBorTop.Value;
        tempBorBottom = edBorBottom.Value;
        tempBorLeft = edBorLeft.Value;
        tempBorRight = edBorRight.Value;
    }

    public void ChangeXOutside()
    {
        // When nothing is entered on this axis, the outside is left as it is rather than
        // overwritten with zero or the reveal alone.
        if (edOpWidth.Value == 0 && edBorLeft.Value == 0 && edBorRight.Value == 0)
        {
            return;
        }
        if (applyBottomLayer)
        {
            // Example: opening 100, left 10, right 15 → 125; with the bottom layer off and
            // calcReveal() 2 → 129.
            edOutWidth.Value = edOpWidth.Value + edBorLeft.Value + edBorRight.Value;
        }
        else
        {
            edOutWidth.Value = edOpWidth.Value + edBorLeft.Value + edBorRight.Value + (2 * calcReveal());
        }
    }

    public void ChangeYOutside()
    {
        if (edOpHeight.Value == 0 && edBorTop.Value == 0 && edBorBottom.Value == 0)
        {
            return;
        }
        if (applyBottomLayer)
        {
            edOutHeight.Value = edBorTop.Value + edOpHeight.Value + edBorBottom.Value;
        }
        else
        {
            edOutHeight.Value = edBorTop.Value + edOpHeight.Value + edBorBottom.Value + (2 * calcReveal());
        }
    }

    /// <summary>
    /// Inverse of ChangeXOutside, without its guard and without clamping: outside 100 with borders
    /// 60 and 50 gives an opening of -10.
    /// </summary>
    private void ChangeXInside()
    {
        if (applyBottomLayer)
        {
            edOpWidth.Value = edOutWidth.Value - edBorLeft.Value - edBorRight.Value;
        }
        else
        {
            edOpWidth.Value = edOutWidth.Value - edBorLeft.Value - edBorRight.Value - (2 * calcReveal());
        }
    }

    private void ChangeYInside()
    {
        if (applyBottomLayer)
        {
            edOpHeight.Value = edOutHeight.Value - edBorTop.Value - edBorBottom.Value;
        }
        else
        {
            edOpHeight.Value = edOutHeight.Value - edBorTop.Value - edBorBottom.Value - (2 * calcReveal());
        }
    }

    /// <summary>
    /// Called by case "4" after it fills even borders.
    /// </summary>
    private void ChangeInOrOutSize()
    {
        if (applyOpFirst && (edOpWidth.Value != 0 || edOpHeight.Value != 0) && !outsideLocked)
        {
            // With the bottom layer on, an outside that was already entered is kept. With it off,
            // the outside is always recomputed.
            if ((edOutWidth.Value == 0 && edOutHeight.Value == 0) || !applyBottomLayer)
            {
                ChangeYOutside();
                ChangeXOutside();
            }
        }
        else if (edOutWidth.Value > 0)
        {
            // Otherwise only the opening width is re-derived; the height is left unchanged.
            ChangeXInside();
        }
    }

    public void ChangeXBorder()
    {
        // Locked sides split the whole gap evenly and discard their old values. Example: outside
        // 130, opening 100 → 15 each; with the bottom layer off and reveal 2 → 13 each.
        if (applySidesLocked)
        {
            if (applyBottomLayer)
            {
                edBorLeft.Value = (edOutWidth.Value - edOpWidth.Value) / 2;
            }
            else
            {
                edBorLeft.Value = (edOutWidth.Value - edOpWidth.Value - (2 * calcReveal())) / 2;
            }
            edBorRight.Value = edBorLeft.Value;
        }
        else
        {
            // Unlocked sides share the shortfall evenly, so their difference is kept. Example:
            // outside 130, opening 100, left 10, right 12 → sideMod 4, giving 14 and 16. Values
            // are float, so an odd gap yields halves.
            float sideMod;
            if (applyBottomLayer)
            {
                sideMod = (edOutWidth.Value - edOpWidth.Value - edBorLeft.Value - edBorRight.Value) / 2;
            }
            else
            {
                sideMod = (edOutWidth.Value - edOpWidth.Value - edBorLeft.Value - edBorRight.Value - (2 * calcReveal())) / 2;
            }
            edBorLeft.Value += sideMod;
            edBorRight.Value += sideMod;
        }
    }

    /// <summary>
    /// Same even split for top and bottom, whatever the side lock. When both are 0 they simply
    /// halve the whole gap, e.g. outside 131, opening 100 → 15.5 each.
    /// </summary>
    public void ChangeYBorders()
    {
        float bordMod;
        if (applyBottomLayer)
        {
            bordMod = (edOutHeight.Value - edOpHeight.Value - edBorTop.Value - edBorBottom.Value) / 2;
        }
        else
        {
            bordMod = (edOutHeight.Value - edOpHeight.Value - edBorTop.Value - edBorBottom.Value - (2 * calcReveal())) / 2;
        }
        edBorTop.Value += bordMod;
        edBorBottom.Value += bordMod;
    }

    /// <summary>
    /// The top takes the whole remainder and the bottom is kept. Example: outside 100, opening 80,
    /// bottom 5 → top 15.
    /// </summary>
    private void ChangeYTBorder()
    {
        if (applyBottomLayer)
        {
            edBorTop.Value = edOutHeight.Value - edOpHeight.Value - edBorBottom.Value;
        }
        else
        {
            edBorTop.Value = edOutHeight.Value - edOpHeight.Value - edBorBottom.Value - (2 * calcReveal());
        }
    }

    private void ChangeYBBorder()
    {
        if (applyBottomLayer)
        {
            edBorBottom.Value = edOutHeight.Value - edOpHeight.Value - edBorTop.Value;
        }
        else
        {
            edBorBottom.Value = edOutHeight.Value - edOpHeight.Value - edBorTop.Value - (2 * calcReveal());
        }
    }

    /// <summary>
    /// A zero field counts as "not entered", and the branch picks its unknown by which fields are
    /// zero. Codes outside "1" to "8" change nothing.
    /// </summary>
    public void SizeEditUpdate(string control)
    {
        switch (control)
        {
            // Code "1" works from the outside width. With no borders the opening copies it. With
            // an opening the borders absorb the difference. With only a left border the opening is
            // derived.
            case "1":
                if (noBorders)
                {
                    edOpWidth.Value = edOutWidth.Value;
                }
                else if (edOutWidth.Value != 0 && edOpWidth.Value != 0)
                {
                    ChangeXBorder();
                }
                else if (edOutWidth.Value != 0 && edBorLeft.Value != 0)
                {
                    ChangeXInside();
                }
                break;
            // Code "2" works from the outside height. If both borders or neither are entered, the
            // gap is split evenly. If only the bottom is entered, the top absorbs it, and if only
            // the top, the bottom does. If there is no opening but both borders are set, the
            // opening is derived.
            case "2":
                if (noBorders)
                {
                    edOpHeight.Value = edOutHeight.Value;
                }
                else if (edOutHeight.Value != 0 && edOpHeight.Value != 0 && ((edBorTop.Value == 0 && edBorBottom.Value == 0) || (edBorTop.Value != 0 && edBorBottom.Value != 0)))
                {
                    ChangeYBorders();
                }
                else if (edOutHeight.Value != 0 && edOpHeight.Value != 0 && edBorBottom.Value != 0)
                {
                    ChangeYTBorder();
                }
                else if (edOutHeight.Value != 0 && edOpHeight.Value != 0 && edBorTop.Value != 0)
                {
                    ChangeYBBorder();
                }
                else if (edOutHeight.Value != 0 && edBorTop.Value != 0 && edBorBottom.Value != 0)
                {
                    ChangeYInside();
                }
                break;
            case "3":
                // Code "3" works from the bottom border. With even borders and borderOrder 0, a
                // lone bottom border is copied to the other three sides, and then the outside or
                // the opening is derived.
                if (applyEvenBorders && edBorTop.Value == 0 && edBorLeft.Value == 0 && edBorRight.Value == 0 && edBorBottom.Value != 0 && borderOrder == 0 && (edOutHeight.Value == 0 || applyOpFirst))
                {
                    edBorTop.Value = edBorBottom.Value;
                    edBorLeft.Value = edBorBottom.Value;
                    edBorRight.Value = edBorBottom.Value;
                    // In opening-first mode the outside is filled only when both of its values are
                    // empty, so an entered outside is not replaced.
                    if (applyOpFirst && (edOpWidth.Value != 0 || edOpHeight.Value != 0) && !outsideLocked)
                    {
                        if (edOutWidth.Value == 0 && edOutHeight.Value == 0)
                        {
                            ChangeYOutside();
                            ChangeXOutside();
                        }
                    }
                    else
                    {
                        if (edOutHeight.Value != 0)
                        {
                            ChangeYInside();
                        }
                        if (edOutWidth.Value != 0)
                        {
                            ChangeXInside();
                        }
                    }
                }
                else if (applyEvenBorders && edBorTop.Value == 0 && edBorLeft.Value == 0 && edBorRight.Value == 0 && edBorBottom.Value != 0 && borderOrder == 0 && edOutHeight.Value != 0 && edOutWidth.Value != 0)
                {
                    // Taken when the outside is fully entered but the first branch's condition
                    // failed; the borders are copied the same way before recomputing.
                    edBorTop.Value = edBorBottom.Value;
                    edBorLeft.Value = edBorBottom.Value;
                    edBorRight.Value = edBorBottom.Value;
                    if (applyOpFirst)
                    {
                        ChangeYOutside();
                        ChangeXOutside();
                    }
                    else
                    {
                        ChangeXInside();
                        ChangeYInside();
                    }
                }
                else if (edBorBottom.Value != 0 && edOutHeight.Value != 0 && edOpHeight.Value != 0)
                {
                    // The outside is too small for the bottom border plus the opening, so it is
                    // grown first, or the opening shrinks. Example: outside 85, opening 80, bottom
                    // 10, top 0 → 85 < 90, outside becomes 90, then the top becomes 0.
                    if (edOutHeight.Value < edBorBottom.Value + edOpHeight.Value)
                    {
                        if (applyOpFirst && !outsideLocked)
                        {
                            ChangeYOutside();
                        }
                        else
                        {
                            ChangeYInside();
                        }
                    }
                    // Otherwise the top takes the remainder, e.g. outside 100, opening 80, bottom
                    // 10 → top 10.
                    ChangeYTBorder();
                }
                else if (edBorBottom.Value != 0 && edBorTop.Value != 0 && edOutHeight.Value != 0)
                {
                    ChangeYInside();
                }
                else if (edBorBottom.Value != 0 && edBorTop.Value != 0 && edOpHeight.Value != 0)
                {
                    if (!outsideLocked)
                    {
                        ChangeYOutside();
                    }
                    else
                    {
                        ChangeYInside();
                    }
                }
                else if (noBorders && edBorBottom.Value == 0 && edBorTop.Value == 0)
                {
                    // With no borders the two heights mirror each other, in the preferred
                    // direction.
                    if (applyOpFirst && edOpHeight.Value != 0)
                    {
                        edOutHeight.Value = edOpHeight.Value;
                    }
                    if (!applyOpFirst && edOutHeight.Value != 0)
                    {
                        edOpHeight.Value = edOutHeight.Value;
                    }
                }
                break;
            case "4":
                // Code "4" works from the top border. With even borders and borderOrder 1, a lone
                // top border is copied to the bottom, left and right sides.
                if (applyEvenBorders && edBorBottom.Value == 0 && edBorLeft.Value == 0 && edBorTop.Value != 0 && borderOrder == 1)
                {
                    edBorBottom.Value = edBorTop.Value;
                    edBorLeft.Value = edBorTop.Value;
                    edBorRight.Value = edBorTop.Value;
                    ChangeInOrOutSize();
                }
                else if (applyOpFirst)
                {
                    // In opening-first mode with both borders and an opening, the outside follows
                    // unless it is locked.
                    if (edBorTop.Value != 0 && edBorBottom.Value != 0 && edOpHeight.Value != 0)
                    {
                        if (outsideLocked)
                        {
                            ChangeYInside();
                        }
                        else
                        {
                            ChangeYOutside();
                        }
                    }
                    else if (edBorTop.Value != 0 && edBorBottom.Value != 0 && edOutHeight.Value != 0)
                    {
                        ChangeYInside();
                    }
                    else if (edBorTop.Value != 0 && edOutHeight.Value != 0 && edOpHeight.Value != 0)
                    {
                        // Top entered, bottom empty: if the outside can't hold the top plus the
                        // opening, one of them is resized; otherwise the bottom takes the
                        // remainder.
                        if (edOutHeight.Value < edBorTop.Value + edOpHeight.Value)
                        {
                            if (outsideLocked)
                            {
                                ChangeYInside();
                            }
                            else
                            {
                                ChangeYOutside();
                            }
                        }
                        else
                        {
                            ChangeYBBorder();
                        }
                    }
                    else if (noBorders && edBorBottom.Value == 0 && edBorTop.Value == 0)
                    {
                        if (applyOpFirst && edOpHeight.Value != 0)
                        {
                            edOutHeight.Value = edOpHeight.Value;
                        }
                        if (!applyOpFirst && edOutHeight.Value != 0)
                        {
                            edOpHeight.Value = edOutHeight.Value;
                        }
                    }
                }
                else if (edBorTop.Value != 0 && edBorBottom.Value != 0 && edOutHeight.Value != 0)
                {
                    // Without opening-first, an entered outside is kept and the opening is derived
                    // from it.
                    ChangeYInside();
                }
                else if (edBorTop.Value != 0 && edBorBottom.Value != 0 && edOpHeight.Value != 0)
                {
                    if (outsideLocked)
                    {
                        ChangeYInside();
                    }
                    else
                    {
                        ChangeYOutside();
                    }
                }
                else if (edBorTop.Value != 0 && edOutHeight.Value != 0 && edOpHeight.Value != 0)
                {
                    ChangeYBBorder();
                }
                break;
            case "5":
                // Code "5" works from the left border. When the sides are locked, the right border
                // is copied first, so the formulas below see symmetric borders.
                if (applySidesLocked)
                {
                    edBorRight.Value = edBorLeft.Value;
                }
                if (applyOpFirst)
                {
                    // In opening-first mode this needs an opening plus either a left border or an
                    // outside.
                    if (edOpWidth.Value != 0 && (edBorLeft.Value != 0 || edOutWidth.Value != 0))
                    {
                        if (outsideLocked)
                        {
                            ChangeXInside();
                        }
                        else
                        {
                            ChangeXOutside();
                        }
                    }
                    else if (edOutWidth.Value != 0 && edBorLeft.Value != 0)
                    {
                        ChangeXInside();
                    }
                }
                else if (edOutWidth.Value != 0 && edBorLeft.Value != 0)
                {
                    ChangeXInside();
                }
                else if (edOpWidth.Value != 0 && edBorLeft.Value != 0)
                {
                    if (outsideLocked)
                    {
                        ChangeXInside();
                    }
                    else
                    {
                        ChangeXOutside();
                    }
                }
                // When everything else is empty and there are no borders, the outside is still
                // derived from the opening. ChangeXOutside and ChangeYOutside return early if
                // their opening is also zero.
                if (applySidesLocked && noBorders && edOutWidth.Value == 0 && edOutHeight.Value == 0 && edBorLeft.Value == 0 && edBorTop.Value == 0 && edBorBottom.Value == 0)
                {
                    ChangeXOutside();
                    ChangeYOutside();
                }
                break;
            case "6":
                // Code "6" works from the opening width. With no borders and an unlocked outside,
                // the outside just mirrors it.
                if (noBorders && !outsideLocked)
                {
                    edOutWidth.Value = edOpWidth.Value;
                }
                else if (edBorLeft.Value != 0 && edOpWidth.Value != 0 && applyOpFirst)
                {
                    if (outsideLocked)
                    {
                        // With the outside locked, the borders absorb the change instead of the
                        // outside.
                        ChangeXBorder();
                    }
                    else
                    {
                        ChangeXOutside();
                    }
                }
                else if (edOutWidth.Value != 0 && edOpWidth.Value != 0)
                {
                    ChangeXBorder();
                }
                break;
            case "7":
                // Code "7" works from the opening height. In opening-first mode with both borders
                // empty, ChangeYBorders splits the gap. With both borders set, the outside follows
                // unless it is locked.
                if (noBorders && !outsideLocked)
                {
                    edOutHeight.Value = edOpHeight.Value;
                }
                else if (edOutHeight.Value != 0 && edOpHeight.Value != 0 && applyOpFirst)
                {
                    if (edBorTop.Value == 0 && edBorBottom.Value == 0)
                    {
                        ChangeYBorders();
                    }
                    else if (edBorTop.Value != 0 && edBorBottom.Value != 0)
                    {
                        if (outsideLocked)
                        {
                            ChangeYBorders();
                        }
                        else
                        {
                            ChangeYOutside();
                        }
                    }
                }
                else if (edOutHeight.Value != 0 && edOpHeight.Value != 0 && ((edBorTop.Value == 0 && edBorBottom.Value == 0) || (edBorTop.Value != 0 && edBorBottom.Value != 0)))
                {
                    ChangeYBorders();
                }
                else if (edOutHeight.Value != 0 && edOpHeight.Value != 0 && edBorBottom.Value != 0)
                {
                    ChangeYTBorder();
                }
                else if (edOutHeight.Value != 0 && edOpHeight.Value != 0 && edBorTop.Value != 0)
                {
                    ChangeYBBorder();
                }
                else if (edOpHeight.Value != 0 && edBorTop.Value != 0 && edBorBottom.Value != 0)
                {
                    if (outsideLocked)
                    {
                        ChangeYBorders();
                    }
                    else
                    {
                        ChangeYOutside();
                    }
                }
                break;
            case "8":
                // Code "8" runs the same width recompute as code "5" but without copying the left
                // border, and tests only the left border.
                if (applyOpFirst)
                {
                    if (edOpWidth.Value != 0 && edBorLeft.Value != 0)
                    {
                        if (outsideLocked)
                        {
                            ChangeXInside();
                        }
                        else
                        {
                            ChangeXOutside();
                        }
                    }
                    else if (edOutWidth.Value != 0 && edBorLeft.Value != 0)
                    {
                        ChangeXInside();
                    }
                }
                else if (edOutWidth.Value != 0 && edBorLeft.Value != 0)
                {
                    ChangeXInside();
                }
                else if (edOpWidth.Value != 0 && edBorLeft.Value != 0)
                {
                    if (outsideLocked)
                    {
                        ChangeXInside();
                    }
                    else
                    {
                        ChangeXOutside();
                    }
                }
                // If every border and outside value is empty, both outside sizes are derived from
                // the opening.
                if (applySidesLocked && edOutWidth.Value == 0 && edOutHeight.Value == 0 && edBorLeft.Value == 0 && edBorTop.Value == 0 && edBorBottom.Value == 0 && edBorRight.Value == 0)
                {
                    ChangeXOutside();
                    ChangeYOutside();
                }
                break;
        }
    }
}
