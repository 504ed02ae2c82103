/*
 * Lets a user reshape a rigged character at runtime by rescaling and shifting the bones of its
 * skeleton. Start looks up each bone by its hierarchy path and records the rest-pose local
 * positions. Each LateUpdate runs eight per-region methods that rebuild the pose from those
 * defaults and the shared static sliders. Several methods scale a parent bone and give its child
 * the reciprocal scale, so the child's own size stays unchanged. PhysiqueParameterSet draws the
 * IMGUI sliders that write the static values, so every instance of the component reads the same
 * body settings.
 */
using UnityEngine;

#pragma warning disable

/// <summary>
/// Must sit on the root of a rig whose children match the paths used in Start; any bone named there
/// that is missing makes Start throw.
/// </summary>
[System.Serializable]
public class PhysiqueAjust : MonoBehaviour {
    // 内部参数
    [System.NonSerialized]
	static public float headSize = 1;       // 头部大小
    [System.NonSerialized]
    static public float neckline = 1;       // 颈部粗细
    [System.NonSerialized]
    static public float neckLength;
    [System.NonSerialized]
    static public float armline = 1;        // 胳膊粗细
    [System.NonSerialized]
	static public float legline = 1;        // 腿部粗细
    [System.NonSerialized]
    static public float shoulderWidth;
    [System.NonSerialized]
	static public float breastline = 1;     // 胸围
    [System.NonSerialized]
    static public float breastSize = 1;
    [System.NonSerialized]
    static public float breastUpdown;
    [System.NonSerialized]
    static public float breastDistance;
    [System.NonSerialized]
    static public float breastUplift;
    [System.NonSerialized]
	static public float waistline = 1;      // 腰围
    [System.NonSerialized]
    static public float waistLength;
    [System.NonSerialized]
	static public float hipline = 1;        // 臀围
    [System.NonSerialized]
    static public float assUpdown;
    [System.NonSerialized]
    static public float assDistance;
    [System.NonSerialized]
    static public float assUplift;
    [System.NonSerialized]
	static public float handSize = 1;		// 手部大小
    [System.NonSerialized]
	static public float footSize = 1;		// 脚部大小
    [System.NonSerialized]
    static public float legLengthBias;
    [System.NonSerialized]
    static public float armLengthBias;
    /// <summary>
    /// Rest-pose values captured once in Start. Every frame's positions are computed from these
    /// rather than from the current transforms, so repeated LateUpdates never accumulate offsets.
    /// </summary>
    Vector3 headDefaultPosition;
    Vector3 neckDefaultPosition;
    Vector3 collarDefaultPosition;
    Vector3 centerSpineDefaultPosition;
    Vector3 centerSpine1DefaultPosition;
    /// <summary>
    /// Holds the skeleton root's world position expressed in each knee's local space, with left at
    /// index 0 and right at index 1, measured at Start.
    /// </summary>
    Vector3[] footsToOrigin;
    
    Vector3 skeletonDefaultPosition;
    /// <summary>
    /// The paired default arrays hold the left side at index 0 and the right side at index 1.
    /// </summary>
    Vector3[] shouldersDefaultPosition;
    Vector3[] breastsDefaultPosition;
    Vector3[] assDefaultPosition;
    Vector3[] elbowsDefaultPosition;
    Vector3[] handsDefaultPosition;
    Vector3[] kneesDefaultPosition;
    Vector3[] footsDefaultPosition;

    #region 变量声明
    /// <summary>
    /// Bone references filled by Start. The per-region methods dereference them every frame, so
    /// they assume Start has run and found every path.
    /// </summary>
    GameObject head;
    GameObject neck;
    GameObject centerCollar;
    GameObject leftCollar;
    GameObject rightCollar;
    GameObject leftShoulder;
    GameObject rightShoulder;
    GameObject leftUpperarmMuscle;
    GameObject rightUpperarmMuscle;
    GameObject leftElbow;
    GameObject rightElbow;
    GameObject leftForearmMuscle;
    GameObject rightForearmMuscle;
    GameObject leftHand;
    GameObject rightHand;
    GameObject breast;
    GameObject breastLeft;
    GameObject breastRight;
    GameObject centerSpine;
    GameObject centerSpine1;
    GameObject skeleton;
    GameObject pelvis;
    GameObject leftAss;
    GameObject rightAss;
    GameObject leftThighMuscle;
    GameObject rightThighMuscle;
    GameObject leftCrusMuscle;
    GameObject rightCrusMuscle;
    GameObject leftKnee;
    GameObject rightKnee;
    GameObject leftFoot;
    GameObject rightFoot;
    GameObject leftIndexFinger;
    GameObject leftMiddleFinger;
    GameObject leftPinkyFinger;
    GameObject leftRingFinger;
    GameObject leftThumb;
    GameObject rightIndexFinger;
    GameObject rightMiddleFinger;
    GameObject rightPinkyFinger;
    GameObject rightRingFinger;
    GameObject rightThumb;
    #endregion

    /// <summary>
    /// Binds every bone and snapshots the defaults. Unity calls Start before the first LateUpdate,
    /// which keeps that order.
    /// </summary>
    public virtual void Start () {
        #region 赋值
        // Transform.Find returns null for a missing path, and reading .gameObject on it then
        // throws, which stops the rest of Start.
        head = this.transform.Find("skeleton/CenterRoot/CenterSpine/CenterSpine 1/Breast/CenterCollar/CenterNeck/CenterHead").gameObject;
        neck = this.transform.Find("skeleton/CenterRoot/CenterSpine/CenterSpine 1/Breast/CenterCollar/CenterNeck").gameObject;
        centerCollar = this.transform.Find("skeleton/CenterRoot/CenterSpine/CenterSpine 1/Breast/CenterCollar").gameObject;
        leftCollar = this.transform.Find("skeleton/CenterRoot/CenterSpine/CenterSpine 1/Breast/CenterCollar/LeftCollar").gameObject;
        rightCollar = this.transform.Find("skeleton/CenterRoot/CenterSpine/CenterSpine 1/Breast/CenterCollar/RightCollar").gameObject;
        leftShoulder = this.transform.Find("skeleton/CenterRoot/CenterSpine/CenterSpine 1/Breast/CenterCollar/LeftCollar/LeftShoulder").gameObject;
        rightShoulder = this.transform.Find("skeleton/CenterRoot/CenterSpine/CenterSpine 1/Breast/CenterCollar/RightCollar/RightShoulder").gameObject;
        leftUpperarmMuscle = this.transform.Find("skeleton/CenterRoot/CenterSpine/CenterSpine 1/Breast/CenterCollar/LeftCollar/LeftShoulder/LeftUpperarmMuscle").gameObject;
        rightUpperarmMuscle = this.transform.Find("skeleton/CenterRoot/CenterSpine/CenterSpine 1/Breast/CenterCollar/RightCollar/RightShoulder/RightUpperarmMuscle").gameObject;
        leftElbow = this.transform.Find("skeleton/CenterRoot/CenterSpine/CenterSpine 1/Breast/CenterCollar/LeftCollar/LeftShoulder/LeftElbow").gameObject;
        rightElbow = this.transform.Find("skeleton/CenterRoot/CenterSpine/CenterSpine 1/Breast/CenterCollar/RightCollar/RightShoulder/RightElbow").gameObject;
        leftForearmMuscle = this.transform.Find("skeleton/CenterRoot/CenterSpine/CenterSpine 1/Breast/CenterCollar/LeftCollar/LeftShoulder/LeftElbow/LeftForearmMuscle").gameObject;
        rightForearmMuscle = this.transform.Find("skeleton/CenterRoot/CenterSpine/CenterSpine 1/Breast/CenterCollar/RightCollar/RightShoulder/RightElbow/RightForearmMuscle").gameObject;
        leftHand = this.transform.Find("skeleton/CenterRoot/CenterSpine/CenterSpine 1/Breast/CenterCollar/LeftCollar/LeftShoulder/LeftElbow/LeftHand").gameObject;
        rightHand = this.transform.Find("skeleton/CenterRoot/CenterSpine/CenterSpine 1/Breast/CenterCollar/RightCollar/RightShoulder/RightElbow/RightHand").gameObject;
        breast = this.transform.Find("skeleton/CenterRoot/CenterSpine/CenterSpine 1/Breast").gameObject;
        breastLeft = this.transform.Find("skeleton/CenterRoot/CenterSpine/CenterSpine 1/Breast/LeftBreast").gameObject;
        breastRight = this.transform.Find("skeleton/CenterRoot/CenterSpine/CenterSpine 1/Breast/RightBreast").gameObject;
        centerSpine = this.transform.Find("skeleton/CenterRoot/CenterSpine").gameObject;
        centerSpine1 = this.transform.Find("skeleton/CenterRoot/CenterSpine/CenterSpine 1").gameObject;
        skeleton = this.transform.Find("skeleton").gameObject;
        pelvis = this.transform.Find("skeleton/CenterRoot/pelvis").gameObject;
        leftAss = this.transform.Find("skeleton/CenterRoot/LeftAss").gameObject;
        rightAss = this.transform.Find("skeleton/CenterRoot/RightAss").gameObject;
        leftThighMuscle = this.transform.Find("skeleton/CenterRoot/LeftHip/LeftThighMuscle").gameObject;
        rightThighMuscle = this.transform.Find("skeleton/CenterRoot/RightHip/RightThighMuscle").gameObject;
        leftKnee = this.transform.Find("skeleton/CenterRoot/LeftHip/LeftKnee").gameObject;
        rightKnee = this.transform.Find("skeleton/CenterRoot/RightHip/RightKnee").gameObject;
        leftCrusMuscle = this.transform.Find("skeleton/CenterRoot/LeftHip/LeftKnee/LeftCrusMuscle").gameObject;
        rightCrusMuscle = this.transform.Find("skeleton/CenterRoot/RightHip/RightKnee/RightCrusMuscle").gameObject;
        leftFoot = this.transform.Find("skeleton/CenterRoot/LeftHip/LeftKnee/LeftFoot").gameObject;
        rightFoot = this.transform.Find("skeleton/CenterRoot/RightHip/RightKnee/RightFoot").gameObject;
        leftIndexFinger = this.transform.Find("skeleton/CenterRoot/CenterSpine/CenterSpine 1/Breast/CenterCollar/LeftCollar/LeftShoulder/LeftElbow/LeftHand/LeftIndexFinger").gameObject;
        leftMiddleFinger = this.transform.Find("skeleton/CenterRoot/CenterSpine/CenterSpine 1/Breast/CenterCollar/LeftCollar/LeftShoulder/LeftElbow/LeftHand/LeftMiddleFinger").gameObject;
        leftPinkyFinger = this.transform.Find("skeleton/CenterRoot/CenterSpine/CenterSpine 1/Breast/CenterCollar/LeftCollar/LeftShoulder/LeftElbow/LeftHand/LeftPinkyFinger").gameObject;
        leftRingFinger = this.transform.Find("skeleton/CenterRoot/CenterSpine/CenterSpine 1/Breast/CenterCollar/LeftCollar/LeftShoulder/LeftElbow/LeftHand/LeftRingFinger").gameObject;
        leftThumb = this.transform.Find("skeleton/CenterRoot/CenterSpine/CenterSpine 1/Breast/CenterCollar/LeftCollar/LeftShoulder/LeftElbow/LeftHand/LeftThumb").gameObject;
        rightIndexFinger = this.transform.Find("skeleton/CenterRoot/CenterSpine/CenterSpine 1/Breast/CenterCollar/RightCollar/RightShoulder/RightElbow/RightHand/RightIndexFinger").gameObject;
        rightMiddleFinger = this.transform.Find("skeleton/CenterRoot/CenterSpine/CenterSpine 1/Breast/CenterCollar/RightCollar/RightShoulder/RightElbow/RightHand/RightMiddleFinger").gameObject;
        rightPinkyFinger = this.transform.Find("skeleton/CenterRoot/CenterSpine/CenterSpine 1/Breast/CenterCollar/RightCollar/RightShoulder/RightElbow/RightHand/RightPinkyFinger").gameObject;
        rightRingFinger = this.transform.Find("skeleton/CenterRoot/CenterSpine/CenterSpine 1/Breast/CenterCollar/RightCollar/RightShoulder/RightElbow/RightHand/RightRingFinger").gameObject;
        rightThumb = this.transform.Find("skeleton/CenterRoot/CenterSpine/CenterSpine 1/Breast/CenterCollar/RightCollar/RightShoulder/RightElbow/RightHand/RightThumb").gameObject;
        #endregion

        #region 默认设置
		// These snapshots become the neutral pose, so the rig must be in its rest pose when Start
		// runs.
		headDefaultPosition = head.transform.localPosition;
        neckDefaultPosition = neck.transform.localPosition;
		collarDefaultPosition = centerCollar.transform.localPosition;
		centerSpineDefaultPosition = centerSpine.transform.localPosition;
		centerSpine1DefaultPosition = centerSpine1.transform.localPosition;
        skeletonDefaultPosition = skeleton.transform.localPosition;
        footsToOrigin = new Vector3[2];
        // InverseTransformPoint converts the root's world position into knee space. LegScale later
        // averages the two results to lift the skeleton.
        footsToOrigin[0] = leftKnee.transform.InverseTransformPoint(skeleton.transform.position);
        footsToOrigin[1] = rightKnee.transform.InverseTransformPoint(skeleton.transform.position);

        assDefaultPosition = new Vector3[2];
        assDefaultPosition[0] = leftAss.transform.localPosition;
        assDefaultPosition[1] = rightAss.transform.localPosition;
        shouldersDefaultPosition = new Vector3[2];
        shouldersDefaultPosition[0] = leftShoulder.transform.localPosition;
        shouldersDefaultPosition[1] = rightShoulder.transform.localPosition;
        breastsDefaultPosition = new Vector3[2];
        breastsDefaultPosition[0] = breastLeft.transform.localPosition;
        breastsDefaultPosition[1] = breastRight.transform.localPosition;
        elbowsDefaultPosition = new Vector3[2];
        elbowsDefaultPosition[0] = leftElbow.transform.localPosition;
        elbowsDefaultPosition[1] = rightElbow.transform.localPosition;
        handsDefaultPosition = new Vector3[2];
        handsDefaultPosition[0] = leftHand.transform.localPosition;
        handsDefaultPosition[1] = rightHand.transform.localPosition;
        kneesDefaultPosition = new Vector3[2];
        kneesDefaultPosition[0] = leftKnee.transform.localPosition;
        kneesDefaultPosition[1] = rightKnee.transform.localPosition;
        footsDefaultPosition = new Vector3[2];
        footsDefaultPosition[0] = leftFoot.transform.localPosition;
        footsDefaultPosition[1] = rightFoot.transform.localPosition;
        #endregion
	}

    /// <summary>
    /// Thickens the neck uniformly while keeping the head's size under its own control and its
    /// height proportional to neckLength.
    /// </summary>
    public virtual void NeckScale() {
        neck.transform.localScale = new Vector3(neckline, neckline, neckline);
        Vector3 scale = Vector3.one;
        scale.x /= neck.transform.localScale.x;
        scale.y /= neck.transform.localScale.y;
        scale.z /= neck.transform.localScale.z;
        // The reciprocal cancels the neck's scale, so the head's net size relative to the neck's
        // parent is headSize alone. For example, neckline 2 and headSize 1.5 give a head local
        // scale of 0.75 under a 2× neck.
        head.transform.localScale = scale * headSize;

		// Dividing by neckline keeps the head at its default distance despite the scaled neck, and
		// (1 + neckLength) stretches it. For example, default y 0.1 with neckline 2 and neckLength
		// 0.5 gives 0.05 × 1.5 = 0.075 local, or 0.15 once the neck's 2× scale applies.
		float uplift = (headDefaultPosition.y / neckline) + (headDefaultPosition.y / neckline) * neckLength;
		Vector3 headPosition = head.transform.localPosition;
        headPosition.y = uplift;
        head.transform.localPosition = headPosition;
    }

    /// <summary>
    /// Widens the collar bones for thick arms and moves the shoulders by shoulderWidth, without
    /// changing shoulder size.
    /// </summary>
    public virtual void ShoulderScale() {
        float width;
        // Only arm thickness between 1 and 1.5 affects the collar. armline 0.5 gives 1, and
        // armline 2.5 gives 1.5.
        width = Mathf.Clamp(armline, 1, 1.5f);

        leftCollar.transform.localScale = Vector3.one * width;
        rightCollar.transform.localScale = Vector3.one * width;
        Vector3 scale = Vector3.one;
        scale.x /= leftCollar.transform.localScale.x;
        scale.y /= leftCollar.transform.localScale.y;
        scale.z /= leftCollar.transform.localScale.z;
        // The reciprocal scale undoes the collar's width, so the arm chain below starts at scale 1
        // again.
        leftShoulder.transform.localScale = scale;
        rightShoulder.transform.localScale = scale;

		float leftOffset, rightOffset;
		// The default plus the offset is divided by width so that the shoulder's distance from the
		// collar is measured in unscaled units. For example, default y 0.2 with shoulderWidth 0.05
		// and width 1.5 gives 0.15 / 1.5 = 0.1.
		leftOffset = (shouldersDefaultPosition[0].y - shoulderWidth) / width;
        Vector3 leftShoulderPosition = leftShoulder.transform.localPosition;
        leftShoulderPosition.y = leftOffset;
        leftShoulder.transform.localPosition = leftShoulderPosition;

        rightOffset = (shouldersDefaultPosition[1].y + shoulderWidth) / width;
        Vector3 rightShoulderPosition = rightShoulder.transform.localPosition;
        rightShoulderPosition.y = rightOffset;
        rightShoulder.transform.localPosition = rightShoulderPosition;
    }

    /// <summary>
    /// Scales the chest, keeps the collar and everything above it at its own size and height, then
    /// sizes and places the two breast bones.
    /// </summary>
    public virtual void BreastScale() {
        breast.transform.localScale = new Vector3(breastline, breastline, breastline);
        Vector3 scale = Vector3.one;
        scale.x /= breast.transform.localScale.x;
        scale.y /= breast.transform.localScale.y;
        scale.z /= breast.transform.localScale.z;
        centerCollar.transform.localScale = scale;
		// Dividing the default height by breastline keeps the collar where it was despite the
		// chest's scale.
		float collarUplift = collarDefaultPosition.y / breastline;
		Vector3 collarPosition = centerCollar.transform.localPosition;
		collarPosition.y = collarUplift;
        centerCollar.transform.localPosition = collarPosition;
        // Breast
        breastLeft.transform.localScale = breastRight.transform.localScale = Vector3.one * breastSize;

        float leftUpdown, rightUpdown;
        // Each axis is rebuilt from the default separately. Breasts move together on y and z and
        // apart on x, with the offsets expressed in the scaled chest's local space.
        leftUpdown = breastsDefaultPosition[0].y + breastUpdown;
        Vector3 leftBreastPosition1 = breastLeft.transform.localPosition;
        leftBreastPosition1.y = leftUpdown;
        breastLeft.transform.localPosition = leftBreastPosition1;

        float leftOffset, rightOffset;
        // Subtracting on the left and adding on the right moves the pair apart or together
        // symmetrically for the same breastDistance.
        leftOffset = breastsDefaultPosition[0].x - breastDistance;
        Vector3 leftBreastPosition2 = breastLeft.transform.localPosition;
        leftBreastPosition2.x = leftOffset;
        breastLeft.transform.localPosition = leftBreastPosition2;

        float leftUplift, rightUplift;
        leftUplift = breastsDefaultPosition[0].z + breastUplift;
        Vector3 leftBreastPosition3 = breastLeft.transform.localPosition;
        leftBreastPosition3.z = leftUplift;
        breastLeft.transform.localPosition = leftBreastPosition3;

        rightUpdown = breastsDefaultPosition[1].y + breastUpdown;
        Vector3 rightBreastPosition = breastRight.transform.localPosition;
        rightBreastPosition.y = rightUpdown;
        breastRight.transform.localPosition = rightBreastPosition;

        rightOffset = breastsDefaultPosition[1].x + breastDistance;
        Vector3 rightBreastPosition2 = breastRight.transform.localPosition;
        rightBreastPosition2.x = rightOffset;
        breastRight.transform.localPosition = rightBreastPosition2;

        rightUplift = breastsDefaultPosition[1].z + breastUplift;
        Vector3 rightBreastPosition3 = breastRight.transform.localPosition;
        rightBreastPosition3.z = rightUplift;
        breastRight.transform.localPosition = rightBreastPosition3;
    }

    /// <summary>
    /// Scales the lower spine for waist size, cancels that scale on the next spine bone, and moves
    /// that bone by waistLength.
    /// </summary>
    public virtual void AbdomenScale() {
		// The equality is exact. Any other value also makes z 1.25 times larger, so waistline 0.8
		// gives (0.8, 0.8, 1.0) and CenterSpine 1 then gets (1.25, 1.25, 1).
		if (waistline == 1)
            centerSpine.transform.localScale = new Vector3(waistline, waistline, waistline);
		else
            centerSpine.transform.localScale = new Vector3(waistline, waistline, waistline * 1.25f);
        Vector3 scale = Vector3.one;
        scale.x /= centerSpine.transform.localScale.x;
        scale.y /= centerSpine.transform.localScale.y;
        scale.z /= centerSpine.transform.localScale.z;
        centerSpine1.transform.localScale = scale;
		// The offset is added before dividing by the y scale, so waistLength is in unscaled units.
		// For example, default 0.1 with waistLength 0.05 and waistline 0.5 gives 0.3 local, or
		// 0.15 after scaling.
		float upLift = (centerSpine1DefaultPosition.y + waistLength) / waistline;
		Vector3 centerSpine1Position = centerSpine1.transform.localPosition;
		centerSpine1Position.y = upLift;
        centerSpine1.transform.localPosition = centerSpine1Position;
    }

    /// <summary>
    /// Widens the pelvis and places both buttock bones. Those bones are siblings of the pelvis, so
    /// its scale does not reach them and no reciprocal is needed.
    /// </summary>
    public virtual void HipScale() {
        // Only x and z widen; the pelvis keeps its height.
        pelvis.transform.localScale = new Vector3(hipline, 1, hipline);
        float leftOffset, rightOffset;
        // Both sides take their height and depth from the left default (index 0), so they always
        // stay level with each other.
        rightOffset = assDefaultPosition[0].y + assUpdown;
        Vector3 rightAssPosition = rightAss.transform.localPosition;
        rightAssPosition.y = rightOffset;
        rightAss.transform.localPosition = rightAssPosition;

        leftOffset = rightOffset;
        Vector3 leftAssPosition = leftAss.transform.localPosition;
        leftAssPosition.y = leftOffset;
        leftAss.transform.localPosition = leftAssPosition;

        float leftUplift, rightUplift;
        rightUplift = assDefaultPosition[0].z - assUplift;
        Vector3 rightAssPosition1 = rightAss.transform.localPosition;
        rightAssPosition1.z = rightUplift;
        rightAss.transform.localPosition = rightAssPosition1;

        leftUplift = rightUplift;
        Vector3 leftAssPosition1 = leftAss.transform.localPosition;
        leftAssPosition1.z = leftUplift;
        leftAss.transform.localPosition = leftAssPosition1;

        float leftDistance, rightDistance;
        // Only the x offset uses each side's own default. The pair moves apart or together by
        // assDistance in mirrored directions.
        leftDistance = assDefaultPosition[0].x - assDistance;
        Vector3 leftAssPosition2 = leftAss.transform.localPosition;
        leftAssPosition2.x = leftDistance;
        leftAss.transform.localPosition = leftAssPosition2;

        rightDistance = assDefaultPosition[1].x + assDistance;
        Vector3 rightAssPosition2 = rightAss.transform.localPosition;
        rightAssPosition2.x = rightDistance;
        rightAss.transform.localPosition = rightAssPosition2;
    }

    /// <summary>
    /// Thickens the arm muscles and stretches the arm length by a shared fraction on both sides.
    /// </summary>
    public virtual void ArmScale() {
        GameObject[] uparms = new GameObject[] { leftUpperarmMuscle, rightUpperarmMuscle };
        GameObject[] downarms = new GameObject[] { leftForearmMuscle, rightForearmMuscle };
        GameObject[] elbows = new GameObject[] { leftElbow, rightElbow };
        GameObject[] hands = new GameObject[] { leftHand, rightHand };
        for (int i = 0; i < elbows.Length; ++i) {
            // y stays 1, so muscles change girth but not length; length comes only from moving the
            // joints.
            uparms[i].transform.localScale = new Vector3(armline, 1, armline);
            downarms[i].transform.localScale = new Vector3(armline, 1, armline);

            // The position is default × (1 + bias), so bias 0.2 on a default of 0.3 gives 0.36.
            // The hand is a child of the elbow, so both segments lengthen by the same factor.
            float elbowyOffset = elbowsDefaultPosition[i].y + (elbowsDefaultPosition[i].y * armLengthBias);
            Vector3 elbowPosition = elbows[i].transform.localPosition;
            elbowPosition.y = elbowyOffset;
            elbows[i].transform.localPosition = elbowPosition;

            float handyOffset = handsDefaultPosition[i].y + (handsDefaultPosition[i].y * armLengthBias);
            Vector3 handPosition = hands[i].transform.localPosition;
            handPosition.y = handyOffset;
            hands[i].transform.localPosition = handPosition;
        }
    }

    /// <summary>
    /// Sizes both hands uniformly by handSize.
    /// </summary>
    public virtual void HandScale() {
        GameObject[] hands = new GameObject[] { leftHand, rightHand };
        for (int i = 0; i < 2; ++i)
            hands[i].transform.localScale = new Vector3(handSize, handSize, handSize);
        // The reciprocal times handSize gives a finger local scale of one, so the fingers simply
        // inherit the hand's scale and grow with it.
        Vector3 scale = Vector3.one;
        scale.x /= hands[0].transform.localScale.x;
        scale.y /= hands[0].transform.localScale.y;
        scale.z /= hands[0].transform.localScale.z;
        leftIndexFinger.transform.localScale = scale * handSize;
        leftMiddleFinger.transform.localScale = scale * handSize;
        leftPinkyFinger.transform.localScale = scale * handSize;
        leftRingFinger.transform.localScale = scale * handSize;
        leftThumb.transform.localScale = scale * handSize;

        rightIndexFinger.transform.localScale = scale * handSize;
        rightMiddleFinger.transform.localScale = scale * handSize;
        rightPinkyFinger.transform.localScale = scale * handSize;
        rightRingFinger.transform.localScale = scale * handSize;
        rightThumb.transform.localScale = scale * handSize;
    }

    /// <summary>
    /// Thickens leg muscles, sizes the feet, lengthens the legs, and raises the whole skeleton as
    /// the legs lengthen.
    /// </summary>
    public virtual void LegScale() {
        GameObject[] uplegs = new GameObject[] { leftThighMuscle, rightThighMuscle };
        GameObject[] downlegs = new GameObject[] { leftCrusMuscle, rightCrusMuscle };
        GameObject[] feet = new GameObject[] { leftFoot, rightFoot };
        GameObject[] knees = new GameObject[] { leftKnee, rightKnee };
        // 大腿 小腿 膝盖 统一长度变化（根据LegLength）

        for (int i = 0; i < knees.Length; ++i) {
			uplegs[i].transform.localScale = new Vector3(legline, 1, legline);
			downlegs[i].transform.localScale = new Vector3(legline, 1, legline);

			// Feet are scaled directly, and the knees above them are only moved, never scaled, so
			// footSize is their whole size change.
			feet[i].transform.localScale = new Vector3(footSize, footSize, footSize);
            Vector3 averageToOrigin;

            // The same default × (1 + bias) rule as the elbows: bias 0.1 on a knee default of -0.5
            // gives -0.55.
            float kneeyOffset = kneesDefaultPosition[i].y + (kneesDefaultPosition[i].y * legLengthBias);
            Vector3 kneePosition = knees[i].transform.localPosition;
            kneePosition.y = kneeyOffset;
            knees[i].transform.localPosition = kneePosition;

            // The average does not depend on i, so both loop passes compute and write the same
            // skeleton height.
            averageToOrigin = (footsToOrigin[0] + footsToOrigin[1]) / 2;

            // The height is default + bias − avg.y × bias. For example, default 0, bias 0.1 and
            // avg.y −0.9 give 0 + 0.1 + 0.09 = 0.19.
            float skeletonyOffset = skeletonDefaultPosition.y + legLengthBias - (averageToOrigin.y * legLengthBias);
            Vector3 skeletonPosition1 = skeleton.transform.localPosition;
            skeletonPosition1.y = skeletonyOffset;
            skeleton.transform.localPosition = skeletonPosition1;
        }
    }

    /// <summary>
    /// Runs after Update each frame, so these values override any pose changes made earlier in the
    /// frame. Each method writes its own set of transforms, so reordering these calls does not
    /// change the result.
    /// </summary>
    public virtual void LateUpdate() {
		NeckScale ();
		ShoulderScale ();
		BreastScale ();
		AbdomenScale ();
		HipScale ();
		ArmScale ();
		HandScale ();
		LegScale ();
    }

    /// <summary>
    /// Draws one labelled horizontal slider row and returns the new value; callers must assign the
    /// result back. The GUILayout calls only work inside an OnGUI pass.
    /// </summary>
    static public float Slider(string name, float sliderValue, float leftValue, float rightValue) {
		GUILayout.BeginHorizontal ();
        // The slider is 64 px tall, the label follows at a fixed width of 120, and 40 px of space
        // separates rows.
        sliderValue = GUILayout.HorizontalSlider(sliderValue, leftValue, rightValue, GUILayout.Height(64));
		GUILayout.Label (name, GUILayout.Width (120));
		GUILayout.EndHorizontal ();
        GUILayout.Space(40);
        return sliderValue;
    }

    /// <summary>
    /// Draws the whole body panel and writes the static fields that every instance reads on its
    /// next LateUpdate. It must be called from an OnGUI handler.
    /// </summary>
    static public void PhysiqueParameterSet() {
        neckline = Slider("颈部粗细", neckline, 0.2f, 1.5f);
        neckLength = Slider("颈部长度", neckLength, -0.5f, 3);
        // While PlayerSet.isFoldArms is set, shoulder width and the chest values are forced back
        // to neutral every GUI pass, and their sliders are drawn disabled.
        if (PlayerSet.isFoldArms) {
            shoulderWidth = 0;
            breastline = 1;
            breastUpdown = 0;
            breastDistance = 0;
            breastUplift = 0;
            // A disabled IMGUI slider ignores input and returns its value unchanged, so the reset
            // values above stick. breastSize is also disabled by this block but is not reset.
            GUI.enabled = false;
        }
        else
            GUI.enabled = MyGUI.enabled;
        shoulderWidth = Slider("肩部宽度", shoulderWidth, -0.05f, 0.05f);
        breastline = Slider("胸围大小", breastline, 0.85f, 1.5f);
        breastSize = Slider("乳房大小", breastSize, 0.5f, 1.5f);
        breastUpdown = Slider("乳房高度", breastUpdown, -0.05f, 0.05f);
        breastDistance = Slider("乳房间距", breastDistance, -0.03f, 0.03f);
        breastUplift = Slider("乳房凸起", breastUplift, 0, 0.05f);

        // Re-enables the GUI so that later sliders are not left disabled, unless the GUI is locked.
        GUI.enabled = MyGUI.enabled;

        waistline = Slider("腰围大小", waistline, 0.5f, 1.5f);
        waistLength = Slider("腰部长度", waistLength, -0.05f, 0.1f);
        // The range starts at 1, so the hips can only widen.
        hipline = Slider("臀围大小", hipline, 1, 2);
        assUpdown = Slider("臀部高度", assUpdown, -0.05f, 0.05f);
        assDistance = Slider("臀部间距", assDistance, -0.05f, 0.05f);
        assUplift = Slider("臀部凸起", assUplift, -0.05f, 0.05f);
        // The slider reaches 0 to 2.5, while ShoulderScale clamps its own use of this value to 1
        // to 1.5; ArmScale applies it unclamped to the muscles.
        armline = Slider("胳膊粗细", armline, 0, 2.5f);
        // Arm length is locked under the same isFoldArms condition, though its value is not reset.
        if (PlayerSet.isFoldArms)
            GUI.enabled = false;
        else
            GUI.enabled = MyGUI.enabled;
        armLengthBias = Slider("胳膊长度", armLengthBias, 0, 0.2f);

        GUI.enabled = MyGUI.enabled;
        legline = Slider("腿部粗细", legline, 0.5f, 2f);
        // With a maximum of 0.2, the knees move at most 20 % further from the hips.
        legLengthBias = Slider("腿部长度", legLengthBias, 0, 0.2f);
        headSize = Slider("头部大小", headSize, 0.8f, 3f);
        // Hand size is locked under isFoldArms as well. GUI.enabled is restored afterwards, so
        // foot size stays editable.
        if (PlayerSet.isFoldArms)
            GUI.enabled = false;
        else
            GUI.enabled = MyGUI.enabled;
        handSize = Slider("手部大小", handSize, 0.8f, 3f);

        GUI.enabled = MyGUI.enabled;
        footSize = Slider("脚部大小", footSize, 0.8f, 2f);
    }
}
