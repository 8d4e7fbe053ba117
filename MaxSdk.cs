/*
 * Empty subclass that gives MaxSdkAndroid's members the MaxSdk type name.
 */
using UnityEngine;

public class MaxSdk : MaxSdkAndroid
{
}
