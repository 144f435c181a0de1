/*
 * Declares a three-value enum whose members playing, won and lost hold 0, 1 and 2.
 */
using UnityEngine;

public enum MarbleGameState {playing,won,lost}
