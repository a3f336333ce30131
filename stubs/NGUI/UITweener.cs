// Stand-in for NGUI's UITweener: the base of the tweens. It really tweens: while enabled, each
// Update moves the factor (0 = from, 1 = to) by the frame's time over duration, after delay, and
// applies it; a play takes its first step at once. Once: at the end it disables itself, then runs
// onFinished. PingPong turns back at each end.
using System;
using System.Collections.Generic;
using AnimationOrTween;
using UnityEngine;

public abstract class UITweener : MonoBehaviour {
	public enum Style {
		Once,
		PingPong
	}

	public Style style = Style.Once;
	public float delay = 0f;
	public float duration = 1f;
	/// <summary>What runs when a Once play reaches its end (wired in the scene).</summary>
	public List<EventDelegate> onFinished = new List<EventDelegate>();

	private float mFactor;
	private bool mForward = true;
	private bool mStarted;
	private float mStartTime;

	/// <summary>Which way it plays (or last played).</summary>
	public Direction direction {
		get { return mForward ? Direction.Forward : Direction.Reverse; }
	}

	/// <summary>Sets the target to the value at factor.</summary>
	protected abstract void Apply(float factor);

	// on RealTime (while paused too), as NGUI's tweens run unless told otherwise
	void Update() {
		float now = RealTime.time;
		if (!mStarted) {
			mStarted = true;
			mStartTime = now + delay;
		}
		if (now < mStartTime)
			return;
		float step = duration > 0f ? RealTime.deltaTime / duration : 2f;
		mFactor += mForward ? step : -step;

		if (style == Style.PingPong) {
			if (mFactor > 1f) {
				mFactor = 1f - (mFactor - (float)Math.Floor(mFactor));
				mForward = false;
			} else if (mFactor < 0f) {
				mFactor = -mFactor;
				mFactor -= (float)Math.Floor(mFactor);
				mForward = true;
			}
		} else if (mForward ? mFactor >= 1f - 1e-5f : mFactor <= 1e-5f) {
			mFactor = mForward ? 1f : 0f;
			Apply(mFactor);
			enabled = false;
			EventDelegate.Execute(onFinished);
			return;
		}
		Apply(mFactor);
	}

	/// <summary>Puts the tween at the start of its direction (from when forward, to when reverse), delay to wait again.</summary>
	public void ResetToBeginning() {
		mStarted = false;
		mFactor = mForward ? 0f : 1f;
		Apply(mFactor);
	}

	/// <summary>Plays on from where it is, towards to (forward) or from (reverse), taking its first step now.</summary>
	public void Play(bool forward) {
		mForward = forward;
		enabled = true;
		Update();
	}

	public void PlayForward() {
		Play(true);
	}

	public void PlayReverse() {
		Play(false);
	}

	/// <summary>Plays back towards from if it has moved off from, else forward.</summary>
	public void Toggle() {
		Play(!(mFactor > 0f));
	}
}
