/*
 * Declares the client contract for the update web service. Results arrive three ways: list
 * properties such as Palettes, synchronous Get…ForId lookups, and Begin… calls that hand the
 * result to a callback. Every list-level Begin call also accepts an optional exception callback,
 * while the single-id Begin calls do not. Credentials is write-only, and events report errors,
 * successful server contact and raw XML documents.
 */
using System;
using System.Collections.Generic;

namespace PrilaRo.Core.ZenviraLive
{
    public interface IZenviraLiveWebService
    {
        event Action<ZenviraLiveWebServiceError>    ErrorReceived;
        event Action<string>                        ServerReachedSuccessfully;

        event Action<string>                        XmlDocumentReceived;

        bool ShouldPublishXmlDocumentReceivedEvents { get; set; }

        /// <summary>
        /// Getters return whole lists with no callback; the Begin methods below are the callback
        /// forms.
        /// </summary>
        IList<IZenviraLivePalette>                  Palettes { get; }
        /// <summary>
        /// Builds the palette list from a saved response file at the given path; brand owners have
        /// the same pair below.
        /// </summary>
        IList<IZenviraLivePalette>                  GetPalettesFromCachedResponse( string cachedResponsePath );

        IList<IBrandOwner>                          BrandOwners { get; }
        IList<IBrandOwner>                          GetBrandOwnersFromCachedResponse( string cachedResponsePath );

        /// <summary>
        /// These lists have no cached-response reader; only palettes and brand owners do.
        /// </summary>
        IList<IColorSpecification>                  ColorSpecifications { get; }
        IList<IFinish>                              Finishes { get; }
        IList<IPrintingCondition>                   PrintingConditions { get; }
        IList<ISubstrate>                           Substrates { get; }
        IList<IWorkflow>                            Workflows { get; }
        IList<IWorkingStandard>                     WorkingStandards { get; }

        /// <summary>
        /// There is no getter, so credentials cannot be read back through this contract.
        /// </summary>
        Credentials                                 Credentials { set; }

        /// <summary>
        /// Neither this nor Activate takes credentials as arguments; the Credentials setter is the
        /// only way in shown.
        /// </summary>
        WebServiceRequestResult                     CanConnectWithCredentials();

        /// <summary>
        /// Signs in with the user and sets the 
        /// </summary>
        /// <returns></returns>
        WebServiceRequestResult                     Activate();

        /// <summary>
        /// Synchronous lookup; the Begin variant below delivers the same kind of result to a
        /// callback.
        /// </summary>
        IBrandOwner                                 GetBrandOwnerForId( Guid brandOwnerId );
        void                                        BeginGetBrandOwnerForId( Guid brandOwnerID, Action<IBrandOwner> callBack);
        /// <summary>
        /// List form with an optional exception callback, unlike the single-id Begin calls.
        /// </summary>
        void                                        BeginGetBrandOwners( Action<IList<IBrandOwner>> callBack,
            Action<Exception> exceptionCallback = null);

        /// <summary>
        /// The name is singular, but the callback receives a list.
        /// </summary>
        void                            BeginGetColorSpecification( Action<IList<IColorSpecification>> callBack,
            Action<Exception> exceptionCallback = null );

        IColorSpecification                         GetColorSpecificationForId( Guid colorSpecificationId );
        void BeginGetColorSpecificationForId( Guid colorSpecificationId, Action<IColorSpecification> callBack );

        void BeginGetFinishes( Action<IList<IFinish>> callBack,
            Action<Exception> exceptionCallback = null );
        IFinish                                     GetFinishForId( Guid finishId );
        void                                        BeginGetFinishForId( Guid finishId, Action<IFinish> callBack );

        /// <summary>
        /// Callback form of the Palettes property.
        /// </summary>
        void BeginGetPalettes( Action<IList<IZenviraLivePalette>> callBack,
            Action<Exception> exceptionCallback = null );
        IZenviraLivePalette GetPaletteForId( Guid paletteId );
        void BeginGetPaletteForId( Guid brandOwnerID, Action<IZenviraLivePalette> callBack );

        void BeginGetPrintingConditions( Action<IList<IPrintingCondition>> callBack,
            Action<Exception> exceptionCallback = null );
        IPrintingCondition GetPrintingConditionForId( Guid printingConditionsId );
        void BeginGetPrintingConditionForId( Guid printingConditionsId, Action<IPrintingCondition> callBack);

        void BeginGetSubstrates( Action<IList<ISubstrate>> callBack, Action<Exception> exceptionCallback = null);
        ISubstrate GetSubstrateForId( Guid substrateId );
        void BeginGetSubstrateForId( Guid substrateId, Action<ISubstrate> callBack );

        void BeginGetWorkflows( Action<IList<IWorkflow>> callBack, Action<Exception> exceptionCallback = null);
        IWorkflow GetWorkFlowForId( Guid workFlowId );
        void BeginGetWorkFlowForId( Guid workFlowId, Action<IWorkflow> callBack);

        void BeginGetWorkingStandards( Action<IList<IWorkingStandard>> callBack,
            Action<Exception> exceptionCallback = null);
        IWorkingStandard GetWorkingStandardForId( Guid workingStandardId );
        void BeginGetWorkingStandardForId( Guid workingStandardId, Action<IWorkingStandard> callBack );

        /// <summary>
        /// Makes a synchronous call to the ZenviraLive web service to get a 
        /// URL for download.
        /// </summary>
        /// <param name="objectType"></param>
        /// <param name="objectId"></param>
        /// <param name="objectRevision"></param>
        /// <returns></returns>
        ZenviraLiveDownloadInfo GetDownloadUrlFor( ObjectTypes objectType, string objectId, 
            Nullable<Int32> objectRevision = null );
        /// <summary>
        /// Palette-specific form of GetDownloadUrlFor that adds includeTints, which is on by
        /// default; a null revision leaves the revision unspecified.
        /// </summary>
        ZenviraLiveDownloadInfo GetDownloadUrlForPalette( string objectId, bool includeTints = true,
            Nullable<Int32> objectRevision = null );
        /// <summary>
        /// Asynchronous form; the callback is the second parameter, ahead of the optional tints and
        /// revision.
        /// </summary>
        void BeginGetDownloadUrlForPalette( string objectId, Action<ZenviraLiveDownloadInfo> callBack,
            bool includeTints = true, Nullable<Int32> objectRevision = null );

        /// <summary>
        /// Takes the ZenviraLiveDownloadInfo returned by the download-URL calls and reports the
        /// file-generation server status for it.
        /// </summary>
        ZenviraLiveFileGenerationInfo GetFileGenerationServerStatus( ZenviraLiveDownloadInfo downloadInfo );
    }
}
