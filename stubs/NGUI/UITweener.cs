// Stand-in for NGUI's UITweener: the base of the tweens. It really tweens: while enabled, each
// Update moves the factor (0 = from, 1 = to) by the frame's time over duration, after delay, and
// applies it. Once: at the end it disables itself, then runs onFinished. Loop starts over;
// PingPong turns back at each end.
using System;
using System.Collections.Generic;
using AnimationOrTween;
using UnityEngine;

public abstract class UITweener : MonoBehaviour {
	public enum Style {
		Once,
		Loop,
		PingPong
	}

	/// <summary>The tween whose onFinished is running, else null.</summary>
	public static UITweener current;

	public Style style = Style.Once;
	public float delay = 0f;
	public float duration = 1f;
	/// <summary>Runs on RealTime (while paused too), as NGUI's tweens do unless told otherwise.</summary>
	public bool ignoreTimeScale = true;
	/// <summary>What runs when a Once play reaches its end (wired in the scene).</summary>
	public List<EventDelegate> onFinished = new List<EventDelegate>();

	private float mFactor;
	private bool mForward = true;
	private bool mStarted;
	private float mStartTime;

	/// <summary>Where the tween is, 0 (from) to 1 (to).</summary>
	public float tweenFactor {
		get { return mFactor; }
		set { mFactor = Mathf.Clamp01(value); }
	}

	/// <summary>Which way it plays (or last played).</summary>
	public Direction direction {
		get { return mForward ? Direction.Forward : Direction.Reverse; }
	}

	/// <summary>Sets the target to the value at factor.</summary>
	protected abstract void Apply(float factor);

	void Update() {
		float now = ignoreTimeScale ? RealTime.time : Time.time;
		if (!mStarted) {
			mStarted = true;
			mStartTime = now + delay;
		}
		if (now < mStartTime)
			return;
		float delta = ignoreTimeScale ? RealTime.deltaTime : Time.deltaTime;
		float step = duration > 0f ? delta / duration : 2f;
		mFactor += mForward ? step : -step;

		if (style == Style.Loop) {
			if (mFactor > 1f || mFactor < 0f)
				mFactor -= (float)Math.Floor(mFactor);
		} else if (style == Style.PingPong) {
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
			UITweener previous = current;
			current = this;
			EventDelegate.Execute(onFinished);
			current = previous;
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

	/// <summary>Plays on from where it is, towards to (forward) or from (reverse).</summary>
	public void Play(bool forward) {
		mForward = forward;
		enabled = true;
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
