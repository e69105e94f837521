/*
 * Holds one public constant string named developer.
 */
using UnityEngine;

public class AdsIds
{
  public const string developer = "";
}
