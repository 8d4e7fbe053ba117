/*
 * Flag set of beat kinds in which OffBeat (0) means no flag and DownBeat (3) combines OnBeat (1)
 * and UpBeat (2).
 */
using System;

[Flags]
public enum BeatType { OffBeat = 0, OnBeat = (1 << 0), UpBeat = (1 << 1), DownBeat = 3 }
