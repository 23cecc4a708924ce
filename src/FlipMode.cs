/*
 * Names the two directions a page flip can run.
 */
using UnityEngine;

public enum FlipMode
{
	RightToLeft,
	LeftToRight
};
