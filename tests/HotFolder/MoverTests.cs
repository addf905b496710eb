using System.IO;
using taldario.HotFolder.FileMovers;
using taldario.HotFolder.FileProcessors;
using taldario.HotFolder.Settings;
using Xunit;

namespace Enterprise.Tests.HotFolder
{
    [Collection("PdfCreatorSettings")]
    public class MoverTests
    {
        [Fact]
        public void FolderMoverCreatesTheFolderAndKeepsAFileOfTheSameName()
        {
            using (var setup = new PipelineSetup())
            {
                var mover = new FolderFileMover(Path.Combine(setup.Root, "done"));
                mover.MoveFile(setup.Write("a.txt"));
                File.WriteAllText(Path.Combine(setup.Hot, "a.txt"), "second");
                mover.MoveFile(Path.Combine(setup.Hot, "a.txt"));

                Assert.Equal(new[] { "a.txt", "a_2.txt" }, setup.Files("done"));
                Assert.Equal("second", File.ReadAllText(Path.Combine(setup.Root, "done", "a_2.txt")));
                Assert.Empty(setup.Files("hot"));
            }
        }

        [Fact]
        public void RecycleBinMoverRemovesTheFile()
        {
            using (var setup = new PipelineSetup())
            {
                new RecycleBinFileMover().MoveFile(setup.Write("a.txt"));
                Assert.Empty(setup.Files("hot"));
            }
        }

        /// <summary>
        /// Through the factory's processor with the stand-in printer: each mover setting sends the
        /// file where it says.
        /// </summary>
        [Fact]
        public void FactoryBuildsTheMoverEachSettingNames()
        {
            using (var setup = new PipelineSetup())
            {
                var factory = new FileProcessorFactory();

                var defaults = factory.BuildFileProcessor(setup.Config(), setup.PdfCreator);
                defaults.ProcessFile(setup.Write("a.pdf"));
                defaults.ProcessFile(setup.Write("x.xyz"));
                Assert.Equal(new[] { "a.pdf" }, setup.Files("hot/Source"));
                Assert.Equal(new[] { "x.xyz" }, setup.Files("hot/Unprintable"));
                Assert.False(defaults.IsFileProcessable(Path.Combine(setup.Hot, "Source", "a.pdf")));

                var output = factory.BuildFileProcessor(setup.Config(FileMover.OutputFolder, FileMover.OutputFolder), setup.PdfCreator);
                output.ProcessFile(setup.Write("b.pdf"));
                output.ProcessFile(setup.Write("y.xyz"));
                Assert.Equal(new[] { "a.pdf", "b.pdf", "b_2.pdf", "y.xyz" }, setup.Files("out"));

                var config = setup.Config(FileMover.Delete, FileMover.None);
                var other = factory.BuildFileProcessor(config, setup.PdfCreator);
                other.ProcessFile(setup.Write("c.pdf"));
                other.ProcessFile(setup.Write("z.xyz"));
                Assert.Equal(new[] { "z.xyz" }, setup.Files("hot"));

                config.Printer = "Unmapped";
                config.SourceFileMover = FileMover.OutputFolder;
                factory.BuildFileProcessor(config, setup.PdfCreator).ProcessFile(setup.Write("d.pdf"));
                Assert.Equal(new[] { "a.pdf", "d.pdf" }, setup.Files("hot/Source"));
            }
        }
    }
}
