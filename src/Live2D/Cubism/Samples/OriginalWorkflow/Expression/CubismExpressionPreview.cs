/*
 * Sets the current expression index on the expression controller of the enclosing Cubism model.
 * The controller is looked up once in Start.
 */
using Live2D.Cubism.Core;
using Live2D.Cubism.Framework.Expression;
using UnityEngine;

namespace Live2D.Cubism.Samples.OriginalWorkflow.Expression
{
    /// <summary>
    /// 表情組件呈現參看Demo
    /// </summary>
    public class CubismExpressionPreview : MonoBehaviour
    {
        CubismExpressionController _expressionController;

        private void Start()
        {
            var model = this.FindCubismModel();
            // Stays null if the model has no such controller, in which case ChangeExpression does
            // nothing.
            _expressionController = model.GetComponent<CubismExpressionController>();
        }

        public void ChangeExpression(int expressionIndex)
        {
            if (_expressionController != null)
            {
                _expressionController.CurrentExpressionIndex = expressionIndex;
            }
        }
    }

}
