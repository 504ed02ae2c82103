/*
 * Defines body-shape presets as static methods, each of which overwrites all 21 static
 * PhysiqueAjust fields, so applying one leaves no value from a previous preset behind. The class
 * holds no state of its own. PhysiqueStyle.ChangePhysiqueStyle picks a preset by grid index and
 * calls it. Two girl presets also read PlayerSet.isFoldArms when they run.
 */
using UnityEngine;

[System.Serializable]
public class PhysiquePresets : MonoBehaviour
{
	/// <summary>
	/// Baseline preset, first in both the boy and girl arrays; the other presets are easiest to
	/// read as deviations from these 1 and 0 values.
	/// </summary>
	public static void Normal()
	{
		PhysiqueAjust.headSize=1f;
		PhysiqueAjust.neckline=1f;
		PhysiqueAjust.neckLength=0;
		PhysiqueAjust.shoulderWidth=0;
		PhysiqueAjust.armline=1f;
		PhysiqueAjust.legline=1f;
		PhysiqueAjust.breastline=1f;
		PhysiqueAjust.breastSize=1f;
		PhysiqueAjust.breastUpdown=0;
		PhysiqueAjust.breastDistance=0;
		PhysiqueAjust.breastUplift=0;
		PhysiqueAjust.waistline=1f;
		PhysiqueAjust.waistLength=0;
		PhysiqueAjust.hipline=1f;
		PhysiqueAjust.assUpdown=0;
		PhysiqueAjust.assDistance=0;
		PhysiqueAjust.assUplift=0;
		PhysiqueAjust.legLengthBias=0;
		PhysiqueAjust.armLengthBias=0;
		PhysiqueAjust.handSize=1f;
		PhysiqueAjust.footSize=1f;
	}
	/// <summary>
	/// Boy array index 6. Differs from Normal in head, neck length, shoulder, arm, leg, breast,
	/// hand and foot values; its headSize of 2.2 is shared only by the other cartoon presets.
	/// </summary>
	public static void CartoonFat()
	{
		PhysiqueAjust.headSize=2.2f;
		PhysiqueAjust.neckline=1f;
		PhysiqueAjust.neckLength=1f;
		PhysiqueAjust.shoulderWidth=0.05f;
		PhysiqueAjust.armline=1.8f;
		PhysiqueAjust.legline=1.7f;
		PhysiqueAjust.breastline=1.3f;
		PhysiqueAjust.breastSize=1f;
		PhysiqueAjust.breastUpdown=0;
		PhysiqueAjust.breastDistance=0;
		PhysiqueAjust.breastUplift=0;
		PhysiqueAjust.waistline=1f;
		PhysiqueAjust.waistLength=0;
		PhysiqueAjust.hipline=1f;
		PhysiqueAjust.assUpdown=0;
		PhysiqueAjust.assDistance=0;
		PhysiqueAjust.assUplift=0;
		PhysiqueAjust.legLengthBias=0;
		PhysiqueAjust.armLengthBias=0;
		PhysiqueAjust.handSize=1.5f;
		PhysiqueAjust.footSize=1.8f;
	}
	/// <summary>
	/// Boy array index 5. Shares headSize 2.2, neckLength 1 and footSize 1.8 with CartoonFat but
	/// uses values below 1 for neckline, armline and legline; CartoonThinOfGirl differs from it
	/// only in handSize.
	/// </summary>
	public static void CartoonThin()
	{
		PhysiqueAjust.headSize=2.2f;
		PhysiqueAjust.neckline=0.5f;
		PhysiqueAjust.neckLength=1f;
		PhysiqueAjust.shoulderWidth=0;
		PhysiqueAjust.armline=0.5f;
		PhysiqueAjust.legline=0.8f;
		PhysiqueAjust.breastline=1f;
		PhysiqueAjust.breastSize=1f;
		PhysiqueAjust.breastUpdown=0;
		PhysiqueAjust.breastDistance=0;
		PhysiqueAjust.breastUplift=0;
		PhysiqueAjust.waistline=1f;
		PhysiqueAjust.waistLength=0;
		PhysiqueAjust.hipline=1f;
		PhysiqueAjust.assUpdown=0;
		PhysiqueAjust.assDistance=0;
		PhysiqueAjust.assUplift=0;
		PhysiqueAjust.legLengthBias=0;
		PhysiqueAjust.armLengthBias=0;
		PhysiqueAjust.handSize=1.4f;
		PhysiqueAjust.footSize=1.8f;
	}
	/// <summary>
	/// Boy array index 1. Identical to Normal except waistLength 0.05, so switching between these
	/// two presets changes only that one field.
	/// </summary>
	public static void LongWaist()
	{
		PhysiqueAjust.headSize=1f;
		PhysiqueAjust.neckline=1f;
		PhysiqueAjust.neckLength=0;
		PhysiqueAjust.shoulderWidth=0;
		PhysiqueAjust.armline=1f;
		PhysiqueAjust.legline=1f;
		PhysiqueAjust.breastline=1f;
		PhysiqueAjust.breastSize=1f;
		PhysiqueAjust.breastUpdown=0;
		PhysiqueAjust.breastDistance=0;
		PhysiqueAjust.breastUplift=0;
		PhysiqueAjust.waistline=1f;
		PhysiqueAjust.waistLength=0.05f;
		PhysiqueAjust.hipline=1f;
		PhysiqueAjust.assUpdown=0;
		PhysiqueAjust.assDistance=0;
		PhysiqueAjust.assUplift=0;
		PhysiqueAjust.legLengthBias=0;
		PhysiqueAjust.armLengthBias=0;
		PhysiqueAjust.handSize=1f;
		PhysiqueAjust.footSize=1f;
	}
	/// <summary>
	/// Boy array index 2. The only boy preset with a nonzero legLengthBias (0.09), paired with
	/// several line values below 1 and small negative breast and ass offsets.
	/// </summary>
	public static void LongLeg()
	{
		PhysiqueAjust.headSize=1f;
		PhysiqueAjust.neckline=0.9f;
		PhysiqueAjust.neckLength=0;
		PhysiqueAjust.shoulderWidth=0;
		PhysiqueAjust.armline=0.7886364f;
		PhysiqueAjust.legline=0.85f;
		PhysiqueAjust.breastline=1f;
		PhysiqueAjust.breastSize=0.8068182f;
		PhysiqueAjust.breastUpdown=-0.006818182f;
		PhysiqueAjust.breastDistance=-0.01090909f;
		PhysiqueAjust.breastUplift=0;
		PhysiqueAjust.waistline=0.7954546f;
		PhysiqueAjust.waistLength=0;
		PhysiqueAjust.hipline=0.85f;
		PhysiqueAjust.assUpdown=0;
		PhysiqueAjust.assDistance=-0.01818182f;
		PhysiqueAjust.assUplift=0;
		PhysiqueAjust.legLengthBias=0.09f;
		PhysiqueAjust.armLengthBias=0;
		PhysiqueAjust.handSize=1f;
		PhysiqueAjust.footSize=1f;
	}
	/// <summary>
	/// Boy array index 3. Raises neckline, armline, legline, breastline and waistline above 1 and
	/// sets shoulderWidth 0.03, while leaving hipline at 1, unlike ShortFatOfGirl's 1.26.
	/// </summary>
	public static void ShortFat()
	{
		PhysiqueAjust.headSize=1f;
		PhysiqueAjust.neckline=1.15f;
		PhysiqueAjust.neckLength=0;
		PhysiqueAjust.shoulderWidth=0.03f;
		PhysiqueAjust.armline=1.4f;
		PhysiqueAjust.legline=1.34f;
		PhysiqueAjust.breastline=1.24f;
		PhysiqueAjust.breastSize=1f;
		PhysiqueAjust.breastUpdown=0;
		PhysiqueAjust.breastDistance=0;
		PhysiqueAjust.breastUplift=0;
		PhysiqueAjust.waistline=1.05f;
		PhysiqueAjust.waistLength=0;
		PhysiqueAjust.hipline=1f;
		PhysiqueAjust.assUpdown=0;
		PhysiqueAjust.assDistance=0;
		PhysiqueAjust.assUplift=0;
		PhysiqueAjust.legLengthBias=0;
		PhysiqueAjust.armLengthBias=0;
		PhysiqueAjust.handSize=1f;
		PhysiqueAjust.footSize=1f;
	}
	/// <summary>
	/// Boy array index 4. ShortThinOfGirl assigns exactly the same 21 values, so a change to one
	/// must be repeated in the other to keep them equal.
	/// </summary>
	public static void ShortThin()
	{
		PhysiqueAjust.headSize=1f;
		PhysiqueAjust.neckline=0.8522727f;
		PhysiqueAjust.neckLength=0;
		PhysiqueAjust.shoulderWidth=0;
		PhysiqueAjust.armline=0.55f;
		PhysiqueAjust.legline=0.8454545f;
		PhysiqueAjust.breastline=0.9079546f;
		PhysiqueAjust.breastSize=1f;
		PhysiqueAjust.breastUpdown=0;
		PhysiqueAjust.breastDistance=0;
		PhysiqueAjust.breastUplift=0;
		PhysiqueAjust.waistline=0.7698864f;
		PhysiqueAjust.waistLength=0;
		PhysiqueAjust.hipline=1f;
		PhysiqueAjust.assUpdown=0;
		PhysiqueAjust.assDistance=0;
		PhysiqueAjust.assUplift=0;
		PhysiqueAjust.legLengthBias=0;
		PhysiqueAjust.armLengthBias=0;
		PhysiqueAjust.handSize=1f;
		PhysiqueAjust.footSize=1f;
	}

	/// <summary>
	/// Girl array index 6. isFoldArms is read at call time: when it is true, shoulderWidth,
	/// breastline and breastSize become 0, 1 and 0.5; otherwise they become 0.05, 1.3 and 1.
	/// ChangePhysiqueStyle reruns the selected preset on every call, so toggling the flag takes
	/// effect on its next call while this cell stays selected.
	/// </summary>
	public static void CartoonFatOfGirl()
	{
		PhysiqueAjust.headSize=2.2f;
		PhysiqueAjust.neckline=1f;
		PhysiqueAjust.neckLength=1f;
		PhysiqueAjust.armline=1.8f;
		PhysiqueAjust.legline=1.7f;

		if (PlayerSet.isFoldArms)
		{
			PhysiqueAjust.shoulderWidth=0;
			PhysiqueAjust.breastline=1f;
			PhysiqueAjust.breastSize=0.5f;
		}
		else
		{
			PhysiqueAjust.shoulderWidth=0.05f;
			PhysiqueAjust.breastline=1.3f;
			PhysiqueAjust.breastSize=1f;
		}

		PhysiqueAjust.breastUpdown=0;
		PhysiqueAjust.breastDistance=0;
		PhysiqueAjust.breastUplift=0;
		PhysiqueAjust.waistline=1f;
		PhysiqueAjust.waistLength=0;
		PhysiqueAjust.hipline=1.5f;
		PhysiqueAjust.assUpdown=0;
		PhysiqueAjust.assDistance=0;
		PhysiqueAjust.assUplift=0;
		PhysiqueAjust.legLengthBias=0;
		PhysiqueAjust.armLengthBias=0;
		PhysiqueAjust.handSize=1.05f;
		PhysiqueAjust.footSize=1.8f;
	}
	/// <summary>
	/// Girl array index 5. Same as CartoonThin except that handSize is 1 instead of 1.4.
	/// </summary>
	public static void CartoonThinOfGirl()
	{
		PhysiqueAjust.headSize=2.2f;
		PhysiqueAjust.neckline=0.5f;
		PhysiqueAjust.neckLength=1f;
		PhysiqueAjust.shoulderWidth=0;
		PhysiqueAjust.armline=0.5f;
		PhysiqueAjust.legline=0.8f;
		PhysiqueAjust.breastline=1f;
		PhysiqueAjust.breastSize=1f;
		PhysiqueAjust.breastUpdown=0;
		PhysiqueAjust.breastDistance=0;
		PhysiqueAjust.breastUplift=0;
		PhysiqueAjust.waistline=1f;
		PhysiqueAjust.waistLength=0;
		PhysiqueAjust.hipline=1f;
		PhysiqueAjust.assUpdown=0;
		PhysiqueAjust.assDistance=0;
		PhysiqueAjust.assUplift=0;
		PhysiqueAjust.legLengthBias=0;
		PhysiqueAjust.armLengthBias=0;
		PhysiqueAjust.handSize=1f;
		PhysiqueAjust.footSize=1.8f;
	}
	/// <summary>
	/// Girl array index 1. Like LongWaist (waistLength 0.05), plus hipline 1.16 and armLengthBias
	/// 0.1, the only nonzero armLengthBias among these presets.
	/// </summary>
	public static void LongWaistOfGirl()
	{

		PhysiqueAjust.headSize=1f;
		PhysiqueAjust.neckline=1f;
		PhysiqueAjust.neckLength=0;
		PhysiqueAjust.shoulderWidth=0;
		PhysiqueAjust.armline=1f;
		PhysiqueAjust.legline=1f;
		PhysiqueAjust.breastline=1f;
		PhysiqueAjust.breastSize=1f;
		PhysiqueAjust.breastUpdown=0;
		PhysiqueAjust.breastDistance=0;
		PhysiqueAjust.breastUplift=0;
		PhysiqueAjust.waistline=1f;
		PhysiqueAjust.waistLength=0.05f;
		PhysiqueAjust.hipline=1.16f;
		PhysiqueAjust.assUpdown=0;
		PhysiqueAjust.assDistance=0;
		PhysiqueAjust.assUplift=0;
		PhysiqueAjust.legLengthBias=0;
		PhysiqueAjust.armLengthBias=0.1f;
		PhysiqueAjust.handSize=1f;
		PhysiqueAjust.footSize=1f;
	}
	/// <summary>
	/// Girl array index 2. Keeps LongLeg's neckline, waistline, offsets and legLengthBias of 0.09,
	/// but leaves armline, legline and breastSize at 1 and sets hipline to 1.16 instead of 0.85.
	/// </summary>
	public static void LongLegOfGirl()
	{
		PhysiqueAjust.headSize=1f;
		PhysiqueAjust.neckline=0.9f;
		PhysiqueAjust.neckLength=0;
		PhysiqueAjust.shoulderWidth=0;
		PhysiqueAjust.armline=1f;
		PhysiqueAjust.legline=1f;
		PhysiqueAjust.breastline=1f;
		PhysiqueAjust.breastSize=1f;
		PhysiqueAjust.breastUpdown=-0.006818182f;
		PhysiqueAjust.breastDistance=-0.01090909f;
		PhysiqueAjust.breastUplift=0;
		PhysiqueAjust.waistline=0.7954546f;
		PhysiqueAjust.waistLength=0;
		PhysiqueAjust.hipline=1.16f;
		PhysiqueAjust.assUpdown=0;
		PhysiqueAjust.assDistance=-0.01818182f;
		PhysiqueAjust.assUplift=0;
		PhysiqueAjust.legLengthBias=0.09f;
		PhysiqueAjust.armLengthBias=0;
		PhysiqueAjust.handSize=1f;
		PhysiqueAjust.footSize=1f;
	}
	/// <summary>
	/// Girl array index 3. Only breastline and breastSize depend on isFoldArms: they are 1 and 1
	/// when the arms are folded, and 1.15 and 1.3 otherwise. shoulderWidth stays 0 in both cases,
	/// unlike ShortFat's 0.03.
	/// </summary>
	public static void ShortFatOfGirl()
	{
		PhysiqueAjust.headSize=1f;
		PhysiqueAjust.neckline=1.1f;
		PhysiqueAjust.neckLength=0;
		PhysiqueAjust.shoulderWidth=0;
		PhysiqueAjust.armline=1.3f;
		PhysiqueAjust.legline=1.35f;

		if (PlayerSet.isFoldArms)
		{
			PhysiqueAjust.breastline=1f;
			PhysiqueAjust.breastSize=1f;
		}
		else
		{
			PhysiqueAjust.breastline=1.15f;
			PhysiqueAjust.breastSize=1.3f;
		}

		PhysiqueAjust.breastUpdown=0;
		PhysiqueAjust.breastDistance=0;
		PhysiqueAjust.breastUplift=0;
		PhysiqueAjust.waistline=1.05f;
		PhysiqueAjust.waistLength=0;
		PhysiqueAjust.hipline=1.26f;
		PhysiqueAjust.assUpdown=0;
		PhysiqueAjust.assDistance=0;
		PhysiqueAjust.assUplift=0;
		PhysiqueAjust.legLengthBias=0;
		PhysiqueAjust.armLengthBias=0;
		PhysiqueAjust.handSize=1f;
		PhysiqueAjust.footSize=1f;
	}
	/// <summary>
	/// Girl array index 4. Value for value, it matches ShortThin.
	/// </summary>
	public static void ShortThinOfGirl()
	{
		PhysiqueAjust.headSize=1f;
		PhysiqueAjust.neckline=0.8522727f;
		PhysiqueAjust.neckLength=0;
		PhysiqueAjust.shoulderWidth=0;
		PhysiqueAjust.armline=0.55f;
		PhysiqueAjust.legline=0.8454545f;
		PhysiqueAjust.breastline=0.9079546f;
		PhysiqueAjust.breastSize=1f;
		PhysiqueAjust.breastUpdown=0;
		PhysiqueAjust.breastDistance=0;
		PhysiqueAjust.breastUplift=0;
		PhysiqueAjust.waistline=0.7698864f;
		PhysiqueAjust.waistLength=0;
		PhysiqueAjust.hipline=1f;
		PhysiqueAjust.assUpdown=0;
		PhysiqueAjust.assDistance=0;
		PhysiqueAjust.assUplift=0;
		PhysiqueAjust.legLengthBias=0;
		PhysiqueAjust.armLengthBias=0;
		PhysiqueAjust.handSize=1f;
		PhysiqueAjust.footSize=1f;
	}
}
