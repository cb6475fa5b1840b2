/*
 * Moves the fishing line's end point through a cast and then tracks it during the fight. Shoot
 * starts the Shooting coroutine. It maps the rod's casting value to an index into
 * LineCastingPosition, flies LineTheEnd along a GravitationalCurve to that target, then parents
 * TotalPoint there and gives the tension meter its starting distance. In fight states, Update
 * measures each frame the distance from the line end to the spline origin into the static Length
 * and reports it. tempTier is shared state: Shooting sets it, and SetSplineWalkerPosition and
 * GetLinePositionFather read it, so a cast must run first.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.Diagnostics;
using RopePhysics;
namespace VRFishingGameKit.FishLine
{
    public class FishLineManger : MonoBehaviour
    {
        [SerializeField]
        public LineLengthModifier mLineLength;
        [SerializeField]
        public GameObject LineTheFirst;
        [SerializeField]
        public GameObject LineTheEnd;
        [SerializeField]
        public PointMass mPointMass;

        [SerializeField]
        private GameObject LineArea;
        [SerializeField]
        public Transform LineCastingArea;
        private GravitationalCurve _curve;
        [SerializeField]
        public float duration;
        [SerializeField]
        public GameObject TotalPoint;
        [SerializeField]
        public GameObject FishPoint;
        [SerializeField]
        public Transform[] LineCastingPosition;
        [SerializeField]
        private GameObject FishJumpPosition;
        [SerializeField]
        private VRFishingGameKit.FishRod.FishRodManger mFishRodManger;
        [SerializeField]
        private GameObject LineFirstPosition;
        /// <summary>
        /// Index into LineCastingPosition chosen by the latest Shooting run.
        /// </summary>
        private int tempTier;
        public static float Length;
        /// <summary>
        /// Distance from line end to spline origin measured once a cast lands, and passed to
        /// GameTensionMeter.InitalDistance.
        /// </summary>
        public static float GameLength;
        private bool direction;
        /// <summary>
        /// Set in Awake, so the last instance to wake wins.
        /// </summary>
        public static FishLineManger Instance;
        /// <summary>
        /// Used as SmoothSpeed * Time.deltaTime for interpolation; at 60 fps that is 15/60 = 0.25,
        /// so each call covers a quarter of the remaining gap.
        /// </summary>
        private float SmoothSpeed = 15;
        /// <summary>
        /// Shooting reads CastingDistanceFix at this index and then increments it. The wrap back to
        /// 0 happens in FishLineCastingLineUp after Shoot starts the coroutine, not in Shooting
        /// itself.
        /// </summary>
        private int CastingDistanceIndex;
        private float[] CastingDistanceFix = { 1f,4,0.1f, 5, 2.5f, 4f };
        void Awake()
        {
            Instance = this;
        }
        void Update()
        {
          
            // Only the two fight states and their two tutorial variants track line length.
            if (mFishRodManger.GameSenceState == (int)GameState.FIGHT  || mFishRodManger.GameSenceState == (int)GameState.REAL_FIGHT ||
                mFishRodManger.GameSenceState == (int)GameState.TUTORIALFIGHT || mFishRodManger.GameSenceState == (int)GameState.TUTORIALREALFIGHT )
            {
                Length = Vector3.Distance(LineTheEnd.transform.position, SplineWalker.Instance.GetSplineOrignPoint().position);

                // When SplineWalker's SetDisNotRecback returns true for the line end,
                // TessionUI.LengthWin is called.
                if (SplineWalker.Instance.SetDisNotRecback(LineTheEnd.transform))
                {
                    TessionUI.Instance.LengthWin();
                    UnityEngine.Debug.Log(" !!!!!!!!!!!!!!!        SetDisNotRecback:" + Length);
                }
                GameTensionMeter.Instance.SetDistance(Length);
                //保证Line的父类的相当位置为0
                LineTheFirst.transform.localPosition = new Vector3(0, 0, 0);
            }
        }

        public Transform GetLineCastingPosition(int temp)
        {
            // An index past the end returns null instead of throwing.
            if (temp < LineCastingPosition.Length)
            {
                return LineCastingPosition[temp];
            }
            return null;
        }
        public void SetmFishRodManger(VRFishingGameKit.FishRod.FishRodManger temp)
        {
            mFishRodManger = temp;
        }
        public void CheckDirection()
        {
            UnityEngine.Debug.Log(" !!!!!!!!!!!!!!  LineTheEnd: " + LineTheEnd.transform.position + "    " + SplineWalker.Instance.GetSplineOrignPoint().position);
        }

        public void SetEndCubePosition(Transform Parent)
        {
        }
        public void FishLineTheEnd(Transform pather)
        {
            // Attaches the given transform to the line end at zero offset and identity rotation,
            // then lets the point mass simulate.
            pather.parent = LineTheEnd.transform;
            pather.transform.localPosition = new Vector3(0, 0, 0);
            pather.transform.localRotation = Quaternion.identity;
            mPointMass.Kinematic = false;
        }
        public void FishLineCastingLineUp(GameObject LineUpPosition)
        {
            // Holds the point mass still while easing the end toward LineUpPosition, then starts a
            // cast; each call starts a new Shooting coroutine.
            mPointMass.Kinematic = true;
            LineTheEnd.transform.position = Vector3.Slerp(LineTheEnd.transform.position, LineUpPosition.transform.position, Time.deltaTime * SmoothSpeed);
            Shoot();
            if (CastingDistanceIndex >= CastingDistanceFix.Length)
            {
                CastingDistanceIndex = 0;
            }
        }
        public void Shoot()
        {
            StartCoroutine(Shooting());
           
        }
        IEnumerator Shooting()
        {
            // Bands by casting value: above 170 uses CheckRegin(4), 121 to 170 uses CheckRegin(3),
            // 71 to 120 uses CheckRegin(2), and 70 or less uses CheckRegin(1). The branches then
            // remap the result. For example, a value of 180 with CheckRegin returning 3 gives
            // index 5, and returning 2 gives index 3. Results not named in a branch pass through
            // unchanged.
            int CastingValue = mFishRodManger.GetCastingValue();
            tempTier = 0; 
            if (CastingValue > 170)
            {
                UnityEngine.Debug.Log("Shooting big:" + CastingValue);
                tempTier = ReadData.Instance.CheckRegin(4);

                if (tempTier == 3)
                {
                    tempTier = 5;
                }
                else if (tempTier == 2)
                {
                    tempTier = 3;
                }

            }
            else if (CastingValue > 120)
            {
                UnityEngine.Debug.Log("Shooting center:" + CastingValue);
                tempTier = ReadData.Instance.CheckRegin(3);

                if (tempTier == 3)
                {
                    tempTier = 4;
                }
                else if (tempTier == 2)
                {
                    tempTier = 2;
                }

            }
            else if (CastingValue > 70)
            {
                UnityEngine.Debug.Log("Shooting small" + CastingValue);
                tempTier = ReadData.Instance.CheckRegin(2);

                if (tempTier == 1)
                {
                    tempTier = 1;
                }
                else if (tempTier == 2)
                {
                    tempTier = 3;
                }
            }
            else if (CastingValue <= 70)
            {
                UnityEngine.Debug.Log("Shooting big small" + CastingValue);
                tempTier = ReadData.Instance.CheckRegin(1);

                if (tempTier == 1)
                {
                    tempTier = 0;
                }
                else if (tempTier == 2)
                {
                    tempTier = 2;
                }
            }

            // Tutorial casts always land at index 0, whatever the casting value.
            if (mFishRodManger.GetTutorial())
            {
                tempTier = 0;
            }
            UnityEngine.Debug.Log("Shooting:  " + mFishRodManger.GetCastingValue() + "    temp:" + tempTier + "  ");
            // Parenting both the line end and the spline origin to the target makes them follow it
            // afterward.
            LineTheEnd.transform.parent = LineCastingPosition[tempTier];
            SplineWalker.Instance.GetSplineOrignPoint().parent = LineCastingPosition[tempTier];

            
            // The curve runs from the end's current position to the target over duration seconds
            // under Physics.gravity. One sample is applied per frame while the point mass is
            // non-kinematic.
            _curve = new GravitationalCurve(LineTheEnd.transform.position, LineCastingPosition[tempTier].position, duration, Physics.gravity);
            mPointMass.Kinematic = false;
            foreach (var p in _curve.Go())
            {
                 LineTheEnd.transform.position = p;
                yield return null;
            }
            LineTheEnd.transform.position = Vector3.Lerp(LineTheEnd.transform.position, LineCastingPosition[tempTier].position, Time.deltaTime * SmoothSpeed);
            // Zero local offset puts the end exactly on the target it is now parented to.
            LineTheEnd.transform.localPosition = new Vector3(0, 0, 0);
            _curve = null;
            // The line goes still once the cast lands, before the rod is told CastingEnd.
            mPointMass.Kinematic = true;
            mFishRodManger.CastingEnd();
            // TotalPoint is turned -90 degrees about Y under the target. Outside the tutorial it
            // is pushed along local z by the current CastingDistanceFix entry; for example, the
            // third cast in a cycle uses 0.1.
            TotalPoint.transform.SetParent(LineCastingPosition[tempTier]);
            TotalPoint.transform.localRotation = Quaternion.Euler(0f, -90f, 0f);
            if (mFishRodManger.GetTutorial())
            {
                TotalPoint.transform.localPosition = new Vector3(0, 0, 0);
            }else
            {
                TotalPoint.transform.localPosition = new Vector3(0, 0, CastingDistanceFix[CastingDistanceIndex]);
                CastingDistanceIndex++;
                UnityEngine.Debug.Log("CastingDistanceIndex:" + CastingDistanceIndex);
            }
            // Measured after landing, with the spline origin also parented to the target;
            // FallowSmoothFish is enabled only after the meter is initialised.
            GameLength = Vector3.Distance(LineTheEnd.transform.position, SplineWalker.Instance.GetSplineOrignPoint().position);
            GameTensionMeter.Instance.InitalDistance(true,GameLength);
            FallowSmoothFish.Instance.enabled = true;
        }
        //fishing line end fix to fishpoint when fish hold the line for casting to the fishpoint continuesly
        public void SetLineEndToTotalPoint()
        {
            UnityEngine.Debug.Log("LineTheEnd: " + LineTheEnd.name);
            UnityEngine.Debug.Log("FishPointAnimator " + FishPointAnimator.Instance.GetLinePointTransform());
            // Parenting the end under FishPointAnimator's line point at zero offset makes it
            // follow that point.
            LineTheEnd.transform.SetParent(FishPointAnimator.Instance.GetLinePointTransform());
            LineTheEnd.transform.localPosition = new Vector3(0, 0, 0);
        }
        public void SetSplineWalkerPosition(GameObject temp)
        {
            // Needs tempTier from a prior cast; places temp under the same target at TotalPoint's
            // local offset.
            temp.transform.SetParent(LineCastingPosition[tempTier]);
            temp.transform.localPosition = TotalPoint.transform.localPosition;
            LineTheEnd.transform.localPosition = new Vector3(0, 0, 0);
        }
        public void GetFishReelUp()//RodState.GET_FISH
        {
            UnityEngine.Debug.Log("GetFishReelUP");
            // Uses ReadData's tier rather than tempTier. Each call moves only one eased step, so
            // it has to be called every frame to converge.
            int temp = ReadData.Instance.GetTier();
            LineTheEnd.transform.position = Vector3.Slerp(LineTheEnd.transform.position, LineCastingPosition[temp].position, Time.deltaTime * SmoothSpeed);
        }
        //if fish was not get back the line end cube will stop at the fishpoint
        public void TheEndRebackLine()
        {
            UnityEngine.Debug.Log("TheEndRebackLine   mPointMass.Kinematic=false;");
            // Undoes Shooting's parenting: TotalPoint goes under the line end, the line end
            // returns under this object, the spline origin goes under LineArea, and the point mass
            // simulates again.
            TotalPoint.transform.SetParent(LineTheEnd.transform);
            LineTheEnd.transform.parent = this.gameObject.transform;
            TotalPoint.transform.localPosition = new Vector3(0, 0, 0);
            TotalPoint.transform.localRotation = Quaternion.Euler(0, 0, 0);
            mPointMass.Kinematic = false;
            SplineWalker.Instance.GetSplineOrignPoint().parent = LineArea.transform;
        }
        /// <summary>
        /// good fish 
        /// </summary>
        public void SetFishPointToFishJumpPoint()//RodState.GET_FISH
        {
            // Does nothing when no jump position is assigned.
            if (FishJumpPosition == null)
            {
                return;
            }
            TotalPoint.transform.position = FishJumpPosition.transform.position;
            UnityEngine.Debug.Log("SetFishPointToFishJumpPoint:");
        }
        private void modifyLine(int direction)
        {

        }
        public Vector3 GetLinePositionFather()
        {
            // World position of the target chosen by the latest cast.
            return LineCastingPosition[tempTier].position;
        }
    }
}
