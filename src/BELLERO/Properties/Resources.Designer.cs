using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace BELLERO.Properties
{
	[GeneratedCode( "System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0" )]
	[DebuggerNonUserCode]
	internal class Resources
	{
		private static ResourceManager resourceMan;

		private static CultureInfo resourceCulture;

		internal Resources()
		{
		}

		[EditorBrowsable( EditorBrowsableState.Advanced )]
		internal static ResourceManager ResourceManager
		{
			get
			{
				if (ReferenceEquals( resourceMan, null )) {
					var manager = new ResourceManager( "LeeyesShelfConverter.BELLERO.Resources", typeof(Resources).Assembly );
					resourceMan = manager;
				}
				return resourceMan;
			}
		}

		[EditorBrowsable( EditorBrowsableState.Advanced )]
		internal static CultureInfo Culture
		{
			get { return resourceCulture; }
			set { resourceCulture = value; }
		}

		private static string Get( string name )
		{
			return ResourceManager.GetString( name, resourceCulture );
		}

		internal static string StringArchiverNotFound { get { return Get( "StringArchiverNotFound" ); } }
		internal static string StringCaptionCreateFolder { get { return Get( "StringCaptionCreateFolder" ); } }
		internal static string StringErrBothRowColSelection { get { return Get( "StringErrBothRowColSelection" ); } }
		internal static string StringErrCastInt { get { return Get( "StringErrCastInt" ); } }
		internal static string StringErrCreateInternetShortcutObj { get { return Get( "StringErrCreateInternetShortcutObj" ); } }
		internal static string StringErrCreateLinks { get { return Get( "StringErrCreateLinks" ); } }
		internal static string StringErrCreateShellLinkObj { get { return Get( "StringErrCreateShellLinkObj" ); } }
		internal static string StringErrCutNone { get { return Get( "StringErrCutNone" ); } }
		internal static string StringErrDeleteNone { get { return Get( "StringErrDeleteNone" ); } }
		internal static string StringErrDeselectedAll { get { return Get( "StringErrDeselectedAll" ); } }
		internal static string StringErrDifferentHeight { get { return Get( "StringErrDifferentHeight" ); } }
		internal static string StringErrEditMultiple { get { return Get( "StringErrEditMultiple" ); } }
		internal static string StringErrEditNoSelection { get { return Get( "StringErrEditNoSelection" ); } }
		internal static string StringErrEmptyName { get { return Get( "StringErrEmptyName" ); } }
		internal static string StringErrEmptyPath { get { return Get( "StringErrEmptyPath" ); } }
		internal static string StringErrEmptyUrl { get { return Get( "StringErrEmptyUrl" ); } }
		internal static string StringErrFileNotFound { get { return Get( "StringErrFileNotFound" ); } }
		internal static string StringErrFileNotFoundOpenParent { get { return Get( "StringErrFileNotFoundOpenParent" ); } }
		internal static string StringErrGetIDataObject { get { return Get( "StringErrGetIDataObject" ); } }
		internal static string StringErrGetProcAddress { get { return Get( "StringErrGetProcAddress" ); } }
		internal static string StringErrIndexOutOfRange { get { return Get( "StringErrIndexOutOfRange" ); } }
		internal static string StringErrInsertCutNone { get { return Get( "StringErrInsertCutNone" ); } }
		internal static string StringErrInsertMultiPos { get { return Get( "StringErrInsertMultiPos" ); } }
		internal static string StringErrInternetLinkGetUrl { get { return Get( "StringErrInternetLinkGetUrl" ); } }
		internal static string StringErrInvalidChar { get { return Get( "StringErrInvalidChar" ); } }
		internal static string StringErrInvalidCharFname { get { return Get( "StringErrInvalidCharFname" ); } }
		internal static string StringErrLcsSolveNotCalled { get { return Get( "StringErrLcsSolveNotCalled" ); } }
		internal static string StringErrLcsTooLongString { get { return Get( "StringErrLcsTooLongString" ); } }
		internal static string StringErrLinkArchiverEntryNotFound { get { return Get( "StringErrLinkArchiverEntryNotFound" ); } }
		internal static string StringErrLinkArchiverNotFound { get { return Get( "StringErrLinkArchiverNotFound" ); } }
		internal static string StringErrLinkEmptyTarget { get { return Get( "StringErrLinkEmptyTarget" ); } }
		internal static string StringErrLinkNotFound { get { return Get( "StringErrLinkNotFound" ); } }
		internal static string StringErrNeedRootPath { get { return Get( "StringErrNeedRootPath" ); } }
		internal static string StringErrNotAbsolutePath { get { return Get( "StringErrNotAbsolutePath" ); } }
		internal static string StringErrNoUrl { get { return Get( "StringErrNoUrl" ); } }
		internal static string StringErrOpenLink { get { return Get( "StringErrOpenLink" ); } }
		internal static string StringErrOpenPath { get { return Get( "StringErrOpenPath" ); } }
		internal static string StringErrorInstallState { get { return Get( "StringErrorInstallState" ); } }
		internal static string StringErrParseDisplayName { get { return Get( "StringErrParseDisplayName" ); } }
		internal static string StringErrPathEmpty { get { return Get( "StringErrPathEmpty" ); } }
		internal static string StringErrPathInvalid { get { return Get( "StringErrPathInvalid" ); } }
		internal static string StringErrPrepareFolder { get { return Get( "StringErrPrepareFolder" ); } }
		internal static string StringErrReadBytesNoRemain { get { return Get( "StringErrReadBytesNoRemain" ); } }
		internal static string StringErrReadBytesTooMatch { get { return Get( "StringErrReadBytesTooMatch" ); } }
		internal static string StringErrReadStream { get { return Get( "StringErrReadStream" ); } }
		internal static string StringErrSelectedAll { get { return Get( "StringErrSelectedAll" ); } }
		internal static string StringErrSHCopy { get { return Get( "StringErrSHCopy" ); } }
		internal static string StringErrSHDelete { get { return Get( "StringErrSHDelete" ); } }
		internal static string StringErrShellExecute { get { return Get( "StringErrShellExecute" ); } }
		internal static string StringErrShellLinkLoad { get { return Get( "StringErrShellLinkLoad" ); } }
		internal static string StringErrShellLinkSave { get { return Get( "StringErrShellLinkSave" ); } }
		internal static string StringErrShellLinkToPersistFile { get { return Get( "StringErrShellLinkToPersistFile" ); } }
		internal static string StringErrSHLink { get { return Get( "StringErrSHLink" ); } }
		internal static string StringErrSHMove { get { return Get( "StringErrSHMove" ); } }
		internal static string StringErrSHRename { get { return Get( "StringErrSHRename" ); } }
		internal static string StringErrTerminated { get { return Get( "StringErrTerminated" ); } }
		internal static string StringErrTimeout { get { return Get( "StringErrTimeout" ); } }
		internal static string StringErrTooLargeStream { get { return Get( "StringErrTooLargeStream" ); } }
		internal static string StringErrWrongPassword { get { return Get( "StringErrWrongPassword" ); } }
		internal static string StringErrWrongProductKey { get { return Get( "StringErrWrongProductKey" ); } }
		internal static string StringMenuAddBookmark { get { return Get( "StringMenuAddBookmark" ); } }
		internal static string StringModuleHandleIsNull { get { return Get( "StringModuleHandleIsNull" ); } }
		internal static string StringMultimediaTimerDisposed { get { return Get( "StringMultimediaTimerDisposed" ); } }
		internal static string StringMultimediaTimerIntervalOutOfRange { get { return Get( "StringMultimediaTimerIntervalOutOfRange" ); } }
		internal static string StringMultimediaTimerSetFailed { get { return Get( "StringMultimediaTimerSetFailed" ); } }
		internal static string StringNewBookmark { get { return Get( "StringNewBookmark" ); } }
		internal static string StringNoNextFolder { get { return Get( "StringNoNextFolder" ); } }
		internal static string StringNoPrevFolder { get { return Get( "StringNoPrevFolder" ); } }
		internal static string StringNumberTooLarge { get { return Get( "StringNumberTooLarge" ); } }
		internal static string StringNumberTooSmall { get { return Get( "StringNumberTooSmall" ); } }
		internal static string StringQueryDeleteAll { get { return Get( "StringQueryDeleteAll" ); } }
		internal static string StringQueryDeleteSelected { get { return Get( "StringQueryDeleteSelected" ); } }
		internal static string StringQueryYesNoOverwrite { get { return Get( "StringQueryYesNoOverwrite" ); } }
		internal static string StringRegistered { get { return Get( "StringRegistered" ); } }
		internal static string StringRegistExpired { get { return Get( "StringRegistExpired" ); } }
		internal static string StringRemainDays { get { return Get( "StringRemainDays" ); } }
		internal static string StringRemainHours { get { return Get( "StringRemainHours" ); } }
		internal static string StringRemainMinutes { get { return Get( "StringRemainMinutes" ); } }
	}
}
