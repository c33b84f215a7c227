namespace GDRomExplorer.Resources {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class Strings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Strings() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("GDRomExplorer.Resources.Strings", typeof(Strings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string ContextMenuItemConvertAudio {
            get {
                return ResourceManager.GetString("ContextMenuItemConvertAudio", resourceCulture);
            }
        }
        
        internal static string ContextMenuItemConvertGDDA {
            get {
                return ResourceManager.GetString("ContextMenuItemConvertGDDA", resourceCulture);
            }
        }
        
        internal static string ContextMenuItemCreateCUE {
            get {
                return ResourceManager.GetString("ContextMenuItemCreateCUE", resourceCulture);
            }
        }
        
        internal static string ContextMenuItemDecryptAndExtract {
            get {
                return ResourceManager.GetString("ContextMenuItemDecryptAndExtract", resourceCulture);
            }
        }
        
        internal static string ContextMenuItemExportForGDEmu {
            get {
                return ResourceManager.GetString("ContextMenuItemExportForGDEmu", resourceCulture);
            }
        }
        
        internal static string ContextMenuItemExtract {
            get {
                return ResourceManager.GetString("ContextMenuItemExtract", resourceCulture);
            }
        }
        
        internal static string ContextMenuItemExtractContent {
            get {
                return ResourceManager.GetString("ContextMenuItemExtractContent", resourceCulture);
            }
        }
        
        internal static string ContextMenuItemExtractIP {
            get {
                return ResourceManager.GetString("ContextMenuItemExtractIP", resourceCulture);
            }
        }
        
        internal static string ContextMenuItemGenerateSortFile {
            get {
                return ResourceManager.GetString("ContextMenuItemGenerateSortFile", resourceCulture);
            }
        }
        
        internal static string ContextMenuItemViewIP {
            get {
                return ResourceManager.GetString("ContextMenuItemViewIP", resourceCulture);
            }
        }
        
        internal static string ContextMenuItemViewPvd {
            get {
                return ResourceManager.GetString("ContextMenuItemViewPvd", resourceCulture);
            }
        }
        
        internal static string DESDecryptorSubTitle {
            get {
                return ResourceManager.GetString("DESDecryptorSubTitle", resourceCulture);
            }
        }
        
        internal static string DESDecryptorTitle {
            get {
                return ResourceManager.GetString("DESDecryptorTitle", resourceCulture);
            }
        }
        
        internal static string DESDecryptorTypeName {
            get {
                return ResourceManager.GetString("DESDecryptorTypeName", resourceCulture);
            }
        }
        
        internal static string DESEncryptorSubTitle {
            get {
                return ResourceManager.GetString("DESEncryptorSubTitle", resourceCulture);
            }
        }
        
        internal static string DESEncryptorTitle {
            get {
                return ResourceManager.GetString("DESEncryptorTitle", resourceCulture);
            }
        }
        
        internal static string DESEncryptorTypeName {
            get {
                return ResourceManager.GetString("DESEncryptorTypeName", resourceCulture);
            }
        }
        
        internal static string DESKeyFormButtonLabelDecrypt {
            get {
                return ResourceManager.GetString("DESKeyFormButtonLabelDecrypt", resourceCulture);
            }
        }
        
        internal static string DESKeyFormButtonLabelEncrypt {
            get {
                return ResourceManager.GetString("DESKeyFormButtonLabelEncrypt", resourceCulture);
            }
        }
        
        internal static string DESKeyFormButtonLabelExtractAndDecrypt {
            get {
                return ResourceManager.GetString("DESKeyFormButtonLabelExtractAndDecrypt", resourceCulture);
            }
        }
        
        internal static string DiscViewExplorerGroupLabelWithFormat {
            get {
                return ResourceManager.GetString("DiscViewExplorerGroupLabelWithFormat", resourceCulture);
            }
        }
        
        internal static string DiscViewListColumnFileName {
            get {
                return ResourceManager.GetString("DiscViewListColumnFileName", resourceCulture);
            }
        }
        
        internal static string DiscViewListColumnLBA {
            get {
                return ResourceManager.GetString("DiscViewListColumnLBA", resourceCulture);
            }
        }
        
        internal static string DiscViewListColumnModifiedDate {
            get {
                return ResourceManager.GetString("DiscViewListColumnModifiedDate", resourceCulture);
            }
        }
        
        internal static string DiscViewListColumnSize {
            get {
                return ResourceManager.GetString("DiscViewListColumnSize", resourceCulture);
            }
        }
        
        internal static string DiscViewListColumnSizeInBytes {
            get {
                return ResourceManager.GetString("DiscViewListColumnSizeInBytes", resourceCulture);
            }
        }
        
        internal static string DiscViewNoDiscTitle {
            get {
                return ResourceManager.GetString("DiscViewNoDiscTitle", resourceCulture);
            }
        }
        
        internal static string DiscViewOpenerButtonClose {
            get {
                return ResourceManager.GetString("DiscViewOpenerButtonClose", resourceCulture);
            }
        }
        
        internal static string DiscViewOpenerButtonOpen {
            get {
                return ResourceManager.GetString("DiscViewOpenerButtonOpen", resourceCulture);
            }
        }
        
        internal static string DiscViewOpenerButtonToolStripText {
            get {
                return ResourceManager.GetString("DiscViewOpenerButtonToolStripText", resourceCulture);
            }
        }
        
        internal static string DiscViewOpenerFileDialogTitle {
            get {
                return ResourceManager.GetString("DiscViewOpenerFileDialogTitle", resourceCulture);
            }
        }
        
        internal static string DiscViewOpenerImageLoadingMessage {
            get {
                return ResourceManager.GetString("DiscViewOpenerImageLoadingMessage", resourceCulture);
            }
        }
        
        internal static string DiscViewOpenerImageLoadingTitle {
            get {
                return ResourceManager.GetString("DiscViewOpenerImageLoadingTitle", resourceCulture);
            }
        }
        
        internal static string DiscViewOpenerInvalidInitialProgram {
            get {
                return ResourceManager.GetString("DiscViewOpenerInvalidInitialProgram", resourceCulture);
            }
        }
        
        internal static string DiscViewOpenerLabel {
            get {
                return ResourceManager.GetString("DiscViewOpenerLabel", resourceCulture);
            }
        }
        
        internal static string DiscViewOpenerNoFileSystemError {
            get {
                return ResourceManager.GetString("DiscViewOpenerNoFileSystemError", resourceCulture);
            }
        }
        
        internal static string DiscViewOpenerUnknownError {
            get {
                return ResourceManager.GetString("DiscViewOpenerUnknownError", resourceCulture);
            }
        }
        
        internal static string EditDiscMenuItemName {
            get {
                return ResourceManager.GetString("EditDiscMenuItemName", resourceCulture);
            }
        }
        
        internal static string EditSelectionMenuItemName {
            get {
                return ResourceManager.GetString("EditSelectionMenuItemName", resourceCulture);
            }
        }
        
        internal static string FbdConvertGddaTitle {
            get {
                return ResourceManager.GetString("FbdConvertGddaTitle", resourceCulture);
            }
        }
        
        internal static string FbdExtractFilesTitle {
            get {
                return ResourceManager.GetString("FbdExtractFilesTitle", resourceCulture);
            }
        }
        
        internal static string FileExtractorSubTitle {
            get {
                return ResourceManager.GetString("FileExtractorSubTitle", resourceCulture);
            }
        }
        
        internal static string FileExtractorTitle {
            get {
                return ResourceManager.GetString("FileExtractorTitle", resourceCulture);
            }
        }
        
        internal static string FileExtractorTypeName {
            get {
                return ResourceManager.GetString("FileExtractorTypeName", resourceCulture);
            }
        }
        
        internal static string FileScannerSubTitle {
            get {
                return ResourceManager.GetString("FileScannerSubTitle", resourceCulture);
            }
        }
        
        internal static string FileScannerTitle {
            get {
                return ResourceManager.GetString("FileScannerTitle", resourceCulture);
            }
        }
        
        internal static string FileScannerTypeName {
            get {
                return ResourceManager.GetString("FileScannerTypeName", resourceCulture);
            }
        }
        
        internal static string GDEmuExporterBinaryPatcherHint {
            get {
                return ResourceManager.GetString("GDEmuExporterBinaryPatcherHint", resourceCulture);
            }
        }
        
        internal static string GDEmuExporterDiscSectorEncoderHint {
            get {
                return ResourceManager.GetString("GDEmuExporterDiscSectorEncoderHint", resourceCulture);
            }
        }
        
        internal static string GDEmuExporterFileConflictQuestionContent {
            get {
                return ResourceManager.GetString("GDEmuExporterFileConflictQuestionContent", resourceCulture);
            }
        }
        
        internal static string GDEmuExporterFileConflictQuestionTitle {
            get {
                return ResourceManager.GetString("GDEmuExporterFileConflictQuestionTitle", resourceCulture);
            }
        }
        
        internal static string GDEmuExporterSubTitle {
            get {
                return ResourceManager.GetString("GDEmuExporterSubTitle", resourceCulture);
            }
        }
        
        internal static string GDEmuExporterTitle {
            get {
                return ResourceManager.GetString("GDEmuExporterTitle", resourceCulture);
            }
        }
        
        internal static string GDEmuExporterTypeName {
            get {
                return ResourceManager.GetString("GDEmuExporterTypeName", resourceCulture);
            }
        }
        
        internal static string GoToBlogLinkTitle {
            get {
                return ResourceManager.GetString("GoToBlogLinkTitle", resourceCulture);
            }
        }
        
        internal static string InitialProgramLoadingMessage {
            get {
                return ResourceManager.GetString("InitialProgramLoadingMessage", resourceCulture);
            }
        }
        
        internal static string InitialProgramLoadingTitle {
            get {
                return ResourceManager.GetString("InitialProgramLoadingTitle", resourceCulture);
            }
        }
        
        internal static string InvalidDateTimeText {
            get {
                return ResourceManager.GetString("InvalidDateTimeText", resourceCulture);
            }
        }
        
        internal static string MsgBoxAudioConverterError {
            get {
                return ResourceManager.GetString("MsgBoxAudioConverterError", resourceCulture);
            }
        }
        
        internal static string MsgBoxAudioConverterNoTrackWarning {
            get {
                return ResourceManager.GetString("MsgBoxAudioConverterNoTrackWarning", resourceCulture);
            }
        }
        
        internal static string MsgBoxAudioConverterTitle {
            get {
                return ResourceManager.GetString("MsgBoxAudioConverterTitle", resourceCulture);
            }
        }
        
        internal static string MsgBoxCueCreatorError {
            get {
                return ResourceManager.GetString("MsgBoxCueCreatorError", resourceCulture);
            }
        }
        
        internal static string MsgBoxCueCreatorSuccess {
            get {
                return ResourceManager.GetString("MsgBoxCueCreatorSuccess", resourceCulture);
            }
        }
        
        internal static string MsgBoxCueCreatorTitle {
            get {
                return ResourceManager.GetString("MsgBoxCueCreatorTitle", resourceCulture);
            }
        }
        
        internal static string MsgBoxGDEmuSettingsImageMissing {
            get {
                return ResourceManager.GetString("MsgBoxGDEmuSettingsImageMissing", resourceCulture);
            }
        }
        
        internal static string MsgBoxGDEmuSettingsOutputPathMissing {
            get {
                return ResourceManager.GetString("MsgBoxGDEmuSettingsOutputPathMissing", resourceCulture);
            }
        }
        
        internal static string MsgBoxImageOpenerBadFileExtensionErrorWithFormat {
            get {
                return ResourceManager.GetString("MsgBoxImageOpenerBadFileExtensionErrorWithFormat", resourceCulture);
            }
        }
        
        internal static string MsgBoxImageOpenerFileNotFoundErrorWithFormat {
            get {
                return ResourceManager.GetString("MsgBoxImageOpenerFileNotFoundErrorWithFormat", resourceCulture);
            }
        }
        
        internal static string MsgBoxImageOpenerTitle {
            get {
                return ResourceManager.GetString("MsgBoxImageOpenerTitle", resourceCulture);
            }
        }
        
        internal static string MsgBoxInitialProgramExtractionErrorWithFormat {
            get {
                return ResourceManager.GetString("MsgBoxInitialProgramExtractionErrorWithFormat", resourceCulture);
            }
        }
        
        internal static string MsgBoxInitialProgramExtractionSuccessWithFormat {
            get {
                return ResourceManager.GetString("MsgBoxInitialProgramExtractionSuccessWithFormat", resourceCulture);
            }
        }
        
        internal static string MsgBoxInitialProgramExtractionTitle {
            get {
                return ResourceManager.GetString("MsgBoxInitialProgramExtractionTitle", resourceCulture);
            }
        }
        
        internal static string MsgBoxInitialProgramOpenerErrorWithFormat {
            get {
                return ResourceManager.GetString("MsgBoxInitialProgramOpenerErrorWithFormat", resourceCulture);
            }
        }

        
        internal static string MsgBoxInitialProgramOpenerSuccessWithFormat {
            get {
                return ResourceManager.GetString("MsgBoxInitialProgramOpenerSuccessWithFormat", resourceCulture);
            }
        }
        
        internal static string MsgBoxInitialProgramOpenerTitle {
            get {
                return ResourceManager.GetString("MsgBoxInitialProgramOpenerTitle", resourceCulture);
            }
        }
        
        internal static string MsgBoxSortFileCreationError {
            get {
                return ResourceManager.GetString("MsgBoxSortFileCreationError", resourceCulture);
            }
        }
        
        internal static string MsgBoxSortFileCreationSuccess {
            get {
                return ResourceManager.GetString("MsgBoxSortFileCreationSuccess", resourceCulture);
            }
        }
        
        internal static string MsgBoxSortFileCreationTitle {
            get {
                return ResourceManager.GetString("MsgBoxSortFileCreationTitle", resourceCulture);
            }
        }
        
        internal static string MsgBoxToolStripMenuSelectedFiles {
            get {
                return ResourceManager.GetString("MsgBoxToolStripMenuSelectedFiles", resourceCulture);
            }
        }
        
        internal static string NaomiEncryptDecryptToolOfdDecFilter {
            get {
                return ResourceManager.GetString("NaomiEncryptDecryptToolOfdDecFilter", resourceCulture);
            }
        }
        
        internal static string NaomiEncryptDecryptToolOfdDecTitle {
            get {
                return ResourceManager.GetString("NaomiEncryptDecryptToolOfdDecTitle", resourceCulture);
            }
        }
        
        internal static string NaomiEncryptDecryptToolOfdEncFilter {
            get {
                return ResourceManager.GetString("NaomiEncryptDecryptToolOfdEncFilter", resourceCulture);
            }
        }
        
        internal static string NaomiEncryptDecryptToolOfdEncTitle {
            get {
                return ResourceManager.GetString("NaomiEncryptDecryptToolOfdEncTitle", resourceCulture);
            }
        }
        
        internal static string NaomiEncryptDecryptToolSfdDecFilter {
            get {
                return ResourceManager.GetString("NaomiEncryptDecryptToolSfdDecFilter", resourceCulture);
            }
        }
        
        internal static string NaomiEncryptDecryptToolSfdDecTitle {
            get {
                return ResourceManager.GetString("NaomiEncryptDecryptToolSfdDecTitle", resourceCulture);
            }
        }
        
        internal static string NaomiEncryptDecryptToolSfdEncFilter {
            get {
                return ResourceManager.GetString("NaomiEncryptDecryptToolSfdEncFilter", resourceCulture);
            }
        }
        
        internal static string NaomiEncryptDecryptToolSfdEncTitle {
            get {
                return ResourceManager.GetString("NaomiEncryptDecryptToolSfdEncTitle", resourceCulture);
            }
        }

        internal static string OfdConvertGddaFilter {
            get {
                return ResourceManager.GetString("OfdConvertGddaFilter", resourceCulture);
            }
        }
        
        internal static string OfdConvertGddaTitle {
            get {
                return ResourceManager.GetString("OfdConvertGddaTitle", resourceCulture);
            }
        }
        
        internal static string OfdInitialProgramFilter {
            get {
                return ResourceManager.GetString("OfdInitialProgramFilter", resourceCulture);
            }
        }
        
        internal static string OfdInitialProgramTitle {
            get {
                return ResourceManager.GetString("OfdInitialProgramTitle", resourceCulture);
            }
        }
        
        internal static string Raw2WavConverterSubTitle {
            get {
                return ResourceManager.GetString("Raw2WavConverterSubTitle", resourceCulture);
            }
        }
        
        internal static string Raw2WavConverterTitle {
            get {
                return ResourceManager.GetString("Raw2WavConverterTitle", resourceCulture);
            }
        }
        
        internal static string Raw2WavConverterTypeName {
            get {
                return ResourceManager.GetString("Raw2WavConverterTypeName", resourceCulture);
            }
        }
        
        internal static string SettingsInfoPathTable {
            get {
                return ResourceManager.GetString("SettingsInfoPathTable", resourceCulture);
            }
        }
        
        internal static string SettingsSaved {
            get {
                return ResourceManager.GetString("SettingsSaved", resourceCulture);
            }
        }
        
        internal static string SfdCddaDefaultFileName {
            get {
                return ResourceManager.GetString("SfdCddaDefaultFileName", resourceCulture);
            }
        }
        
        internal static string SfdCddaFilter {
            get {
                return ResourceManager.GetString("SfdCddaFilter", resourceCulture);
            }
        }
        
        internal static string SfdCddaTitle {
            get {
                return ResourceManager.GetString("SfdCddaTitle", resourceCulture);
            }
        }
        
        internal static string SfdCueSheetFilter {
            get {
                return ResourceManager.GetString("SfdCueSheetFilter", resourceCulture);
            }
        }
        
        internal static string SfdCueSheetTitle {
            get {
                return ResourceManager.GetString("SfdCueSheetTitle", resourceCulture);
            }
        }
        
        internal static string SfdExtractFilter {
            get {
                return ResourceManager.GetString("SfdExtractFilter", resourceCulture);
            }
        }
        
        internal static string SfdExtractTitle {
            get {
                return ResourceManager.GetString("SfdExtractTitle", resourceCulture);
            }
        }
        
        internal static string SfdInitialProgramFilter {
            get {
                return ResourceManager.GetString("SfdInitialProgramFilter", resourceCulture);
            }
        }
        
        internal static string SfdInitialProgramTitle {
            get {
                return ResourceManager.GetString("SfdInitialProgramTitle", resourceCulture);
            }
        }
        
        internal static string SfdSortFileFilter {
            get {
                return ResourceManager.GetString("SfdSortFileFilter", resourceCulture);
            }
        }
        
        internal static string SfdSortFileTitle {
            get {
                return ResourceManager.GetString("SfdSortFileTitle", resourceCulture);
            }
        }
        
        internal static string SortFileOptionsHint {
            get {
                return ResourceManager.GetString("SortFileOptionsHint", resourceCulture);
            }
        }
        
        internal static string StatusLabelImageError {
            get {
                return ResourceManager.GetString("StatusLabelImageError", resourceCulture);
            }
        }
        
        internal static string StatusLabelImageLoaded {
            get {
                return ResourceManager.GetString("StatusLabelImageLoaded", resourceCulture);
            }
        }
        
        internal static string StatusLabelImageNotLoaded {
            get {
                return ResourceManager.GetString("StatusLabelImageNotLoaded", resourceCulture);
            }
        }
        
        internal static string ToolTipDirectories {
            get {
                return ResourceManager.GetString("ToolTipDirectories", resourceCulture);
            }
        }
        
        internal static string ToolTipDirectory {
            get {
                return ResourceManager.GetString("ToolTipDirectory", resourceCulture);
            }
        }
        
        internal static string ToolTipDirectoryContentWithFormat {
            get {
                return ResourceManager.GetString("ToolTipDirectoryContentWithFormat", resourceCulture);
            }
        }
        
        internal static string ToolTipFile {
            get {
                return ResourceManager.GetString("ToolTipFile", resourceCulture);
            }
        }
        
        internal static string ToolTipFiles {
            get {
                return ResourceManager.GetString("ToolTipFiles", resourceCulture);
            }
        }
        
        internal static string ToolTipFileSizeWithFormat {
            get {
                return ResourceManager.GetString("ToolTipFileSizeWithFormat", resourceCulture);
            }
        }
        
        internal static string ToolTipInvalidFileIdentifier {
            get {
                return ResourceManager.GetString("ToolTipInvalidFileIdentifier", resourceCulture);
            }
        }
        
        internal static string ToolTipMainBinaryWithFormat {
            get {
                return ResourceManager.GetString("ToolTipMainBinaryWithFormat", resourceCulture);
            }
        }
    }
}
