/*
 * Declares a disposable wrapper over a service SDK. Sign-in goes through Login, ActivateUser or
 * IslandLogin; reads then return either raw XML strings or parsed objects such as
 * IZenviraLivePalette, with default cache behaviour set through SetDefaultCacheFlags. Outcomes
 * come back as bool or string returns together with WasLastOperationOK, and detail is read from
 * LastErrorCode or LastErrorInfo and turned into text by the DescriptionFor and ActionFor methods.
 * StatusUpdated lets a subscriber answer progress reports with a PLSDKCallbackReturn.
 */
using System;
using System.Collections.Generic;

namespace PrilaRo.Core.ZenviraLive
{
    public interface IPLSDKWrapper : IDisposable
    {
        /// <summary>
        /// Handlers return a PLSDKCallbackReturn; with several subscribers, invoking a Func event
        /// yields only the last handler's return value.
        /// </summary>
        event Func<PLSDKStatusInfo, PLSDKCallbackReturn>  StatusUpdated;

        //  description info

        String SdkVersionDescription { get; }
        bool   ShouldLogErrorDetails { get; set; }


        //  error handling

        bool WasLastOperationOK { get; }
        /// <summary>
        /// Pairs with WasLastOperationOK; LastErrorInfo below carries the fuller record of the same
        /// failure.
        /// </summary>
        PLSDKError LastErrorCode { get; }

        /// <summary>
        /// This and ActionForError both turn an error code into text, one describing the problem
        /// and one the action to take.
        /// </summary>
        string DescriptionForError(PLSDKError   errorCode);
        string ActionForError(PLSDKError errorCode);

        /// <summary>
        /// Works on a PLSDKErrorSource rather than a PLSDKError code.
        /// </summary>
        string DescriptionForErrorSource( PLSDKErrorSource errorSource);
        PLSDKErrorInfo LastErrorInfo { get; }

        //  login/activate

        bool Login(string username,
                    string password,
                    string applicationId,
                    string activationCode = null,
                    string cacheBasePath = null);

        /// <summary>
        /// Unlike Login, the activation code here is required and no cache base path is taken.
        /// </summary>
        bool ActivateUser(String    username,
                            String    password,
                            String    activationCode,
                            String    applicationId);

        /// <summary>
        /// Raw-XML read chosen by request type. The typed Get…Xml methods below take the same
        /// optional id, which stays null when omitted.
        /// </summary>
        string GetObjectXml(PLSDKRequestType requestType, Guid? objectId = null);
        string GetBrandOwnerXml(Guid? objectId = null);
        string GetSubstrateXml(Guid? objectId = null);
        string GetPrintingConditionXml(Guid? objectId = null);
        string GetFinishXml(Guid? objectId = null);
        string GetWorkflowXml(Guid? objectId = null);
        string GetDependentStandardConditionXml(Guid? objectId = null);
        string GetWorkingStandardXml(Guid? objectId = null);
        string GetColorSpecificationXml(Guid? objectId = null);
        string GetUserDetailsXml();
        string GetPaletteXml(Guid? objectId = null);
        
        /// <summary>
        /// Unlike the other XML reads, this one is scoped by user name and application id and can
        /// be narrowed by palette or brand owner.
        /// </summary>
        string GetAvailablePalettesXml( string username, string applicationId,
                                            Guid? paletteId = null, Guid? brandOwnerId = null);

        /// <summary>
        /// Parsed counterparts of the XML reads: these list methods take no id, and the
        /// single-object methods below take a Guid.
        /// </summary>
        IList<IZenviraLivePalette>          GetPalettes();
        IList<IBrandOwner>                  GetBrandOwners();
        IList<IColorSpecification>          GetColorSpecifications();
        IList<IFinish>                      GetFinishes();
        IList<IPrintingCondition>           GetPrintingConditions();
        IList<ISubstrate>                   GetSubstrates();
        IList<IWorkflow>                    GetWorkflows();
        IList<IWorkingStandard>             GetWorkingStandards();
        IList<IDependentStandardCondition>  GetDependentStandardConditions();

        IZenviraLivePalette                 GetPalette( Guid objectId );
        IBrandOwner                         GetBrandOwner( Guid objectId );
        IColorSpecification                 GetColorSpecification( Guid objectId );
        IFinish                             GetFinish( Guid objectId );
        IPrintingCondition                  GetPrintingCondition( Guid objectId );
        ISubstrate                          GetSubstrate( Guid objectId );
        IWorkflow                           GetWorkflow( Guid objectId );
        IWorkingStandard                    GetWorkingStandard( Guid objectId );
        IDependentStandardCondition         GetDependentStandardCondition( Guid objectId );

        /// <summary>
        /// Parsed counterpart of GetUserDetailsXml, returning one user.
        /// </summary>
        IZenviraLiveUser                    GetUser();
        IList<IZenviraLivePalette>          GetAvailablePalettes( string username, string applicationId,
                                                Guid? paletteId = null, Guid? brandOwnerId = null);

        /// <summary>
        /// Returns palette data as a CXF string; tints and forced cache loading are both off unless
        /// the caller passes true.
        /// </summary>
        string                  GetPaletteCxf( Guid? paletteId, bool shouldIncludeTints = false,
            bool shouldForceLoadIntoCache = false);
                                                
        /// <summary>
        /// The default DEFAULT_VERIFY is zero, so no flags are set; the result is of the same flags
        /// enum.
        /// </summary>
        PLSDKCacheControlDirective SetDefaultCacheFlags(
            PLSDKCacheControlDirective cacheControlDirective = PLSDKCacheControlDirective.DEFAULT_VERIFY );

        /// <summary>
        /// Defaults to QUICK_REFRESH instead of the zero value that SetDefaultCacheFlags uses, and
        /// returns a success flag.
        /// </summary>
        bool                InvalidateCache(
            PLSDKCacheControlDirective cacheControlDirective = PLSDKCacheControlDirective.QUICK_REFRESH );

        /// <summary>
        /// Builds an island-mode request from full credentials and an island-mode password; the
        /// overload below takes only the optional password.
        /// </summary>
        string CreateIslandModeRequest( string username, string password,
                                        string applicationId, string islandModePassword,
                                        string cacheBasePath = null );

        string CreateIslandModeRequest( string islandModePassword = null);

        /// <summary>
        /// Island counterpart of Login, taking a request directory path and island-mode password in
        /// place of an activation code and cache path.
        /// </summary>
        bool IslandLogin(string username,
                    string password,
                    string applicationId,
                    string requestDirPath,
                    string islandModePassword );
    }
}
