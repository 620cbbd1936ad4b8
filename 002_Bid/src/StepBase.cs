/*
 * Passes progress calls on to whatever IStepCtrl was attached through AttachToView. Each call does
 * nothing while no control is attached, so work can report progress with or without a view. Attach
 * before calling BeginStep so the display is reset before any Step or FinishStep arrives.
 */
using System;
using System.Windows.Forms;

namespace Bid.Common.Ctrls
{
    public class StepBase:IStepObj
    {
        #region IStepObj 成员
        IStepCtrl iCtrl = null;
        int iStepCount = 0;
        public void AttachToView(IStepCtrl Asv)
        {
            iCtrl = Asv;
        }

        public void BeginStep(String msg,int stepCount)
        {
            iStepCount = stepCount;
            if (iCtrl != null)
                iCtrl.BeginStep(msg, stepCount);
        }

        public void Step(String Msg)
        {
            if(iCtrl != null)
                iCtrl.UpdateStep(Msg);
        }
        public void Step(String Msg, int Count)
        {
            if (iCtrl != null)
                iCtrl.UpdateStep(Msg,Count);
        }

        public void FinishStep()
        {
            if (iCtrl != null)
                iCtrl.EndStep();
        }

        #endregion
    }
}
