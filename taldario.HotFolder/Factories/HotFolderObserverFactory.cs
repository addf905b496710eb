/*
 * Builds a HotFolderObserver for one hot folder configuration, wiring in real file-system
 * wrappers.
 */
using HotFolder.Settings;
using taldario.HotFolder.Utils.PdfCreatorUtil;
using SystemWrapper.IO;

namespace taldario.HotFolder.Factories
{
    public class HotFolderObserverFactory
    {
        // ReSharper disable once MemberCanBeMadeStatic.Global
        public virtual IHotFolderObserver BuildHotFolder(HotFolderConfig config, IPdfCreator pdfCreator)
        {
            // Each call creates a new watcher, FileUtil and FileProcessorFactory. The given
            // pdfCreator is passed through unchanged.
            return new HotFolderObserver(config, new FileSystemWatcherWrap(), new FileUtil(), new FileProcessors.FileProcessorFactory(), pdfCreator);
        }
    }
}
