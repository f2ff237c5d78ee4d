/*
 * Plays an idle clip through the model's motion controller and lets callers force another clip.
 * Because PlayIdleAnimation is registered as the end handler, the idle clip is played again each
 * time an animation ends.
 */
using Live2D.Cubism.Core;
using Live2D.Cubism.Framework.Motion;
using UnityEngine;


namespace Live2D.Cubism.Samples.OriginalWorkflow.Motion
{
    /// <summary>
    /// Motion preview.
    /// </summary>
    [RequireComponent(typeof(CubismMotionController))]
    public class CubismMotionPreview : MonoBehaviour
    {
        /// <summary>
        /// 具象 Animation資產的參照
        /// </summary>
        public AnimationClip Animation;


        CubismMotionController _motionController;


        private void Start()
        {
            var model        = this.FindCubismModel();
            _motionController = model.GetComponent<CubismMotionController>();

            // Registered before the null check, so the end handler is attached even when no idle
            // clip is set.
            _motionController.AnimationEndHandler += PlayIdleAnimation;
            
            if (Animation == null)
            {
                return;
            }
            
            PlayIdleAnimation();
        }


        /// <summary>
        /// 閒置動作
        /// </summary>
        /// <param name="index">影格索引</param>
        void PlayIdleAnimation(float index = 0)
        {
            // The float argument is ignored. It exists so the method fits AnimationEndHandler.
            _motionController.PlayAnimation(Animation, 0, CubismMotionPriority.PriorityIdle, false);
        }


        /// <summary>
        /// 播放 AnimationClip
        /// </summary>
        /// <param name="animation"></param>
        public void PlayAnimation(AnimationClip animation)
        {
            // Same call as the idle one except that it uses PriorityForce instead of PriorityIdle.
            _motionController.PlayAnimation(animation, 0, CubismMotionPriority.PriorityForce, false);
        }

        
    }
}
