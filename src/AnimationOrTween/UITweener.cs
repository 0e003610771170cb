/*
 * Enums for tweens: the input event that starts one, which way it plays, and whether its object is
 * enabled before play or disabled after.
 */
using UnityEngine;

namespace AnimationOrTween
{
    public enum Trigger
    {
        OnClick,
        OnHover,
        OnPress,
        OnHoverTrue,
        OnHoverFalse,
        OnPressTrue,
        OnPressFalse,
        OnActivate,
        OnActivateTrue,
        OnActivateFalse,
        OnDoubleClick,
        OnSelect,
        OnSelectTrue,
        OnSelectFalse
    }

    public enum Direction
    {
        /// <summary>
        /// Reverse and Forward sit at -1 and +1 around Toggle at 0, and DisableCondition below uses
        /// the same signs for reverse and forward.
        /// </summary>
        Reverse = -1,
        Toggle,
        Forward,
    }

    public enum EnableCondition
    {
        DoNothing,
        EnableThenPlay,
    }

    public enum DisableCondition
    {
        DisableAfterReverse = -1,
        DoNotDisable,
        DisableAfterForward,
    }
}
