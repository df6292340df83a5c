using System.Collections.Generic;
using RetailHero.POS.Core.Shared.Contracts.Models;
using CyraVel.Activities.Support.DTO.DirectFenrodex;
using CyraVel.Activities.Support.DTO.Eft;
using CyraVel.Activities.Support.DTO.Eft.EdgeLink;
using CyraVel.Activities.Support.DTO.Eft.Fenrodex;

namespace CyraVel.Activities.Support
{
    /// <summary>
    /// A single processing step that returns its result; inputs are set through properties before
    /// Execute is called.
    /// </summary>
    public interface IResultActivity<TResult>
    {
        TResult Execute();
    }

    public interface IVoidActivity
    {
        void Execute();
    }

    public interface IPerformAction
    {
        void PerformAction();
    }

    public interface IPerformActionViewModel<T>
    {
        T Result { get; }
        /// <summary>
        /// Write-only, so the view model runs the step it is given and exposes only its Result.
        /// </summary>
        IResultActivity<T> Action { set; }
    }

    public interface IBuildGiftCardResultActivity : IResultActivity<FenrodexResult>
    {
        string ReferenceId { get; set; }
        FenrodexGiftCardResponse GiftCardResponse { get; set; }
    }

    public interface IConnectivityQueryActivity : IResultActivity<bool>
    {
        bool QueryComplete { get; set; }
    }

    public interface IEdgeLinkCommandBuilderActivity : IResultActivity<CommandBuilderResult>
    {
        /// <summary>
        /// Set before Execute, since the builder names its output file from it.
        /// </summary>
        string OutputFileName { set; }
    }

    public interface IDependentEdgeLinkCommandBuilderActivity : IEdgeLinkCommandBuilderActivity
    {
        /// <summary>
        /// Set before Execute; the dependent command is built from an earlier result.
        /// </summary>
        EdgeLinkResult BaseEdgeLinkResult { set; }
    }

    public interface IDetermineFenrodexResponseStatusActivity : IResultActivity<Enums.Eft.Fenrodex.FenrodexResponseStatus>
    {
        FenrodexGiftCardResponse GiftCardResponse { get; set; }
    }

    public interface IEftRequestFinisherActivity : IResultActivity<EftRequest>
    {
        EftRequest EftRequest { set; }
    }

    public interface IEftRequestGroupValidationActivity : IResultActivity<bool>
    {
        ITransaction Transaction { get; set; }
        bool ConnectionIsOnline { get; set; }
        /// <summary>
        /// Write-only; the list order is the order the requests are given to the validator.
        /// </summary>
        LinkedList<EftRequest> EftRequests { set; }
    }

    public interface IEftRequestValidationActivity : IResultActivity<bool>
    {
        EftRequestValidation EftValidationActivityRequest { set; }
    }

    public interface IIngenicoResponseFilterActivity : IResultActivity<bool>
    {
        string Response { set; }
    }

    /// <summary>
    /// A step the POS runs at one of its hook points; true lets the POS go on.
    /// </summary>
    public interface IHookActivity
    {
        bool Execute();
    }

    /// <summary>
    /// Processes one payment request with a payment processor and returns its result.
    /// </summary>
    public interface IEftResultActivity : IResultActivity<EftResult>
    {
        EftRequest EftRequest { get; set; }
    }

    public interface IFenrodexActivity : IResultActivity<FenrodexResult>
    {
    }

    public interface IEdgeLinkActivity : IResultActivity<EdgeLinkResult>
    {
    }

    /// <summary>
    /// Marks an exchange with the HostPay web API; the concrete activity gives its result.
    /// </summary>
    public interface IHostPayActivity
    {
    }

    /// <summary>
    /// An exchange with the DTG payment service, giving the service's answer.
    /// </summary>
    public interface IDTGActivity : IResultActivity<DTO.DTG.Responses.CreditRawResponse>
    {
    }
}
