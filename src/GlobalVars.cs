/*
 * Holds static Turn, starting at 1; gallery scrolling needs it to equal 1.
 */
using UnityEngine;

public class GlobalVars{

	public static int Turn=1;

}
