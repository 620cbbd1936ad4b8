/*
 * Declares contracts for an owner that brings itself to the front and updates bill rows, and for
 * progress reporting. IStepObj has begin, step and finish calls like IStepCtrl's and receives an
 * IStepCtrl through AttachToView.
 */
using System;
using System.Data;

namespace Bid.Common.Ctrls
{
	public interface IBrowseOwner
	{
		void BringToFront();

		DataRow UpdateBillByDataRow(DataRow srcRow, string BillCode);

		int iMethodMode { get; set; }
	}
	public interface IProgress
	{
		void SetMax(int iMax, string Msg);

		void Step(string Msg);

		void HideStep();
	}
	public interface IStepCtrl
	{
		void BeginStep(string msg, int stepCount);

		void UpdateStep(string msg);

		void UpdateStep(string msg, int Count);

		void EndStep();
	}
	public interface IStepObj
	{
		void AttachToView(IStepCtrl Asv);

		void BeginStep(string msg, int stepCount);

		void Step(string Msg);

		void Step(string Msg, int Count);

		void FinishStep();
	}
}
