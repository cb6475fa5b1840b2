/*
 * Each frame places every bone in the shared static Fishbone array between a paired ACube and
 * BCube point. The ratio comes from FishingRodCurve, scaled by the distance between the last pair.
 */
using UnityEngine;

namespace VRFishingGameKit.FishRod
{
    /// <summary>
    /// Used to control blendshap.  
    /// </summary>
    public class FishRodBlend : MonoBehaviour
    {
        [SerializeField]
        private GameObject[] ACube;
        [SerializeField]
        private GameObject[] BCube;

        private float Area;
        private static GameObject[] Fishbone;

        // Use this for initialization
        void Start()
        {
            // Splits 0 to 1 into equal steps; with 4 cubes, the bones get ratios 0, 0.25, 0.5 and
            // 0.75.
            Area = 1f / ACube.Length;
        }

        // Update is called once per frame
        void Update()
        {
            CalculateBlend();
        }
        //線段上的兩個點，依據指定比例計算出該點的位置
        private void CalculateBlend()
        {
            float BigL = Vector3.Distance(ACube[ACube.Length - 1].transform.position, BCube[BCube.Length - 1].transform.position);

            for (int i = 0; i < ACube.Length; i++)
            {
                float L = FishingRodCurve.WRatio(Area * i, BigL);
                Vector3 t = FishingRodCurve.RodPosition(ACube[i].transform.position, BCube[i].transform.position, L);
                Fishbone[i].transform.position = t;
            }
        }

        /// <summary>
        /// Fishbone is static, so one call sets the bones for every instance. It must be called
        /// before the first Update and hold at least as many objects as ACube.
        /// </summary>
        public static void SetFishBone(GameObject[] mtemp)
        {
            Fishbone = mtemp;
        }

    }
}
