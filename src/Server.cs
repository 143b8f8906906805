/*
 * Moves one file, or one folder with everything beneath it, from a sending Server to a receiving
 * Server over a single TCP connection on Port, and exposes the progress as properties that raise
 * PropertyChanged. Send and Receive each hand their steps to Run, which resets the progress,
 * catches any failure, reports it through ServerError and closes the connection. Open, Write,
 * Expect and Copy share the client, reader, writer and buffer fields of the transfer in progress.
 * The sides speak in one-byte Commands, each step answered by OK: Hello, then FileSystem with the
 * item list, then one File per file with its bytes, then End; a failing side sends Error. The
 * events are raised on the thread that called Send or Receive.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using SRF.Messages;
using SRF.Resources;

namespace SRF
{
    #region ServerErrorEventArgs
    /// <summary>
    /// Carries a failed transfer to ServerError handlers; Server always fills Exception with a
    /// TransferException whose Message is the text to show.
    /// </summary>
    public class ServerErrorEventArgs : EventArgs
    {
        public ServerErrorEventArgs() { }

        public ServerErrorEventArgs(Exception e)
        {
            this.Exception = e;
        }

        public Exception Exception
        {
            get;
            set;
        }
    }
    #endregion

    /// <summary>
    /// The program's model: sends a file or a folder to another SRF, or receives one, over TCP,
    /// and publishes the state of the transfer for the window.
    /// </summary>
    public class Server : INotifyPropertyChanged
    {
        /// <summary>
        /// The receiver listens on this port and the sender connects to it, so both sides must
        /// agree on it.
        /// </summary>
        public const int Port = 50000;

        /// <summary>
        /// A 1 MiB (1 &lt;&lt; 20 = 1048576 bytes) buffer reused by every Copy, so a file moves
        /// through it at most this much at a time.
        /// </summary>
        private readonly byte[] buffer = new byte[1 << 20];
        private readonly Stopwatch watch = new Stopwatch();
        private TcpClient client;
        private BinaryReader reader;
        private BinaryWriter writer;
        /// <summary>
        /// Bytes moved so far across all files of the transfer; Copy adds to it, and TotalProgress
        /// and Speed are derived from it.
        /// </summary>
        private long transferred;

        private string action = Resource.WaitingAction;
        private string currentFile;
        private int itemsDone;
        private int itemsCount;
        private long totalSize;
        private long speed;
        private int currentProgress;
        private int totalProgress;

        public event PropertyChangedEventHandler PropertyChanged;

        public event EventHandler<ServerErrorEventArgs> ServerError;

        #region Properties
        public string Action { get { return action; } private set { Set(ref action, value); } }

        public string CurrentFile { get { return currentFile; } private set { Set(ref currentFile, value); } }

        public int ItemsDone { get { return itemsDone; } private set { Set(ref itemsDone, value); } }

        public int ItemsCount { get { return itemsCount; } private set { Set(ref itemsCount, value); } }

        /// <summary>Bytes of all the files of the transfer.</summary>
        public long TotalSize { get { return totalSize; } private set { Set(ref totalSize, value); } }

        /// <summary>Bytes per second since the transfer began.</summary>
        public long Speed { get { return speed; } private set { Set(ref speed, value); } }

        /// <summary>Percent of the current file.</summary>
        public int CurrentProgress { get { return currentProgress; } private set { Set(ref currentProgress, value); } }

        /// <summary>Percent of the whole transfer.</summary>
        public int TotalProgress { get { return totalProgress; } private set { Set(ref totalProgress, value); } }
        #endregion

        /// <summary>
        /// Sends the file or folder at path to the SRF receiving at address; the chosen folder
        /// itself is recreated inside the receiver's destination.
        /// </summary>
        public void Send(string address, string path)
        {
            Run(Resource.BeginSending, () =>
            {
                var items = new List<FileSystemInfo>();
                // A plain file becomes a one-item list; a folder lists itself first and then every
                // file and folder beneath it, so ItemsCount counts the chosen folder too.
                if (File.Exists(path))
                    items.Add(new FileInfo(path));
                else if (Directory.Exists(path))
                {
                    var folder = new DirectoryInfo(path);
                    items.Add(folder);
                    items.AddRange(Try(() => folder.GetFileSystemInfos("*", SearchOption.AllDirectories), Resource.ERROR02));
                }
                else
                    throw new TransferException(Resource.ERROR01);
                // Separators are trimmed first because a path ending in one would otherwise yield
                // the folder itself as parent. With C:\a\tree, parent is C:\a and the names sent
                // are tree, tree\big.bin and so on, so the chosen folder is recreated by name.
                var parent = Path.GetDirectoryName(items[0].FullName.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar));
                var files = items.OfType<FileInfo>().ToList();
                ItemsCount = items.Count;
                TotalSize = files.Sum(f => f.Length);

                Open(Try(() => new TcpClient(address, Port), Resource.ERROR06));
                Write(Commands.Hello);
                Expect(Commands.OK);

                Write(Commands.FileSystem);
                // The listing: item count, then per item its type byte, relative name and length
                // (0 for folders), in the order Receive reads them.
                writer.Write(items.Count);
                foreach (var item in items)
                {
                    var file = item as FileInfo;
                    writer.Write((byte)(file == null ? FSItemType.Folder : FSItemType.File));
                    writer.Write(Path.GetRelativePath(parent, item.FullName));
                    writer.Write(file == null ? 0L : file.Length);
                }
                Expect(Commands.OK);
                // Folders count as done once the receiver has created them, leaving only files to
                // count.
                ItemsDone = items.Count - files.Count;

                Action = Resource.Sending;
                foreach (var item in files)
                {
                    CurrentFile = Path.GetRelativePath(parent, item.FullName);
                    // Each file is framed as File, name, length, then exactly that many bytes. A
                    // file that can't be opened or read fails as ERROR02, while a failure writing
                    // to the connection reaches Run unwrapped and becomes ERROR04.
                    using (var file = Try(() => item.OpenRead(), Resource.ERROR02))
                    {
                        Write(Commands.File);
                        writer.Write(CurrentFile);
                        writer.Write(file.Length);
                        Copy(file.Length,
                            count => Try(() => file.ReadAtLeast(buffer.AsSpan(0, count), count), Resource.ERROR02),
                            count => writer.Write(buffer, 0, count));
                    }
                    // The receiver answers only after the whole file is written, so each file is
                    // acknowledged before the next starts.
                    Expect(Commands.OK);
                    ItemsDone++;
                }

                Write(Commands.End);
                Expect(Commands.OK);
                Action = Resource.EndSending;
            });
        }

        /// <summary>
        /// Waits on Port, on every local address, for one sender and writes what it sends under
        /// folder.
        /// </summary>
        public void Receive(string folder)
        {
            Run(Resource.BeginReceiving, () =>
            {
                if (String.IsNullOrEmpty(folder) || !Directory.Exists(folder))
                    throw new TransferException(Resource.ERROR01);
                var listener = TcpListener.Create(Port);
                listener.Start();
                try
                {
                    Action = Resource.WaitConnection;
                    // Blocks until one sender connects; the listener is stopped whether or not
                    // that succeeds, so later senders are refused until the next Receive.
                    Open(listener.AcceptTcpClient());
                }
                finally
                {
                    listener.Stop();
                }
                Action = Resource.BeginReceiving;
                Expect(Commands.Hello);
                Write(Commands.OK);

                Expect(Commands.FileSystem);
                // Lengths of all items are summed into TotalSize and only folder names are kept;
                // files are created as their bytes arrive.
                ItemsCount = reader.ReadInt32();
                var folders = new List<string>();
                long size = 0;
                for (int i = 0; i < ItemsCount; i++)
                {
                    var type = (FSItemType)reader.ReadByte();
                    var name = reader.ReadString();
                    size += reader.ReadInt64();
                    if (type == FSItemType.Folder)
                        folders.Add(name);
                }
                TotalSize = size;
                Action = Resource.CreateFileSystem;
                foreach (var name in folders)
                    Try(() => Directory.CreateDirectory(Path.Combine(folder, name)), Resource.ERROR05);
                ItemsDone = folders.Count;
                Write(Commands.OK);

                Action = Resource.Receiving;
                Commands command;
                // Reads commands until one is not File; anything but End at that point is ERROR03.
                while ((command = (Commands)reader.ReadByte()) == Commands.File)
                {
                    CurrentFile = reader.ReadString();
                    var length = reader.ReadInt64();
                    // File.Create overwrites a file of the same name. A connection that ends early
                    // throws from ReadAtLeast and becomes ERROR04; a file that can't be created or
                    // written is ERROR05.
                    using (var file = Try(() => File.Create(Path.Combine(folder, CurrentFile)), Resource.ERROR05))
                        Copy(length,
                            count => reader.BaseStream.ReadAtLeast(buffer.AsSpan(0, count), count),
                            count => Try(() => { file.Write(buffer, 0, count); return count; }, Resource.ERROR05));
                    Write(Commands.OK);
                    ItemsDone++;
                }
                if (command != Commands.End)
                    throw new TransferException(Resource.ERROR03);
                Write(Commands.OK);
                Action = Resource.EndReceiving;
            });
        }

        /// <summary>
        /// Runs one transfer; a failure sends Error to the peer while the connection is open and
        /// is raised through ServerError, with the ERRORnn message that matches it.
        /// </summary>
        private void Run(string begin, Action transfer)
        {
            // Every progress value goes back to zero, so a new transfer never shows the last one's
            // numbers.
            Action = begin;
            CurrentFile = null;
            ItemsDone = ItemsCount = CurrentProgress = TotalProgress = 0;
            TotalSize = Speed = transferred = 0;
            try
            {
                transfer();
            }
            catch (Exception e)
            {
                // writer is set only while a connection is open. The Error byte makes the peer's
                // next Expect or command read fail with ERROR03; failing to send it is ignored
                // since the connection may already be gone.
                if (writer != null)
                    try { Write(Commands.Error); } catch (Exception) { }
                Action = Resource.Error;
                // What is not one of ours comes from the connection, which ended mid-transfer.
                ServerError?.Invoke(this, new ServerErrorEventArgs(e as TransferException ?? new TransferException(Resource.ERROR04)));
            }
            finally
            {
                // Clearing the fields leaves the instance ready for the next Send or Receive.
                client?.Close();
                client = null;
                reader = null;
                writer = null;
            }
        }

        private void Open(TcpClient client)
        {
            this.client = client;
            reader = new BinaryReader(client.GetStream());
            writer = new BinaryWriter(client.GetStream());
            watch.Restart();
        }

        private void Write(Commands command)
        {
            writer.Write((byte)command);
        }

        private void Expect(Commands command)
        {
            // A wrong byte is ERROR03; an ended stream throws from ReadByte instead and reaches
            // Run as ERROR04.
            if ((Commands)reader.ReadByte() != command)
                throw new TransferException(Resource.ERROR03);
        }

        /// <summary>
        /// Moves length bytes through buffer: read fills its first count bytes, write sends them on.
        /// </summary>
        private void Copy(long length, Func<int, int> read, Action<int> write)
        {
            long done = 0;
            // do-while so a zero-length file still runs once: read(0) and write(0) move nothing
            // and CurrentProgress becomes 100. Example: 3145745 bytes take four rounds of 1048576,
            // 1048576, 1048576 and 17 bytes; after the first, CurrentProgress is 104857600 /
            // 3145745 = 33.
            do
            {
                // Asks for no more than the buffer holds or the file has left; the cast is safe
                // because the minimum never exceeds buffer.Length.
                var count = read((int)Math.Min(buffer.Length, length - done));
                write(count);
                done += count;
                transferred += count;
                CurrentProgress = length == 0 ? 100 : (int)(done * 100 / length);
                TotalProgress = TotalSize == 0 ? 100 : (int)(transferred * 100 / TotalSize);
                // The 0.001 s floor avoids dividing by zero right after Open.
                Speed = (long)(transferred / Math.Max(watch.Elapsed.TotalSeconds, 0.001));
            } while (done < length);
        }

        /// <summary>Runs a file system step; whatever it throws becomes error.</summary>
        private static T Try<T>(Func<T> step, string error)
        {
            try
            {
                return step();
            }
            catch (Exception)
            {
                throw new TransferException(error);
            }
        }

        private void Set<T>(ref T field, T value, [CallerMemberName] string name = null)
        {
            // Equal values raise nothing, so setting the same percent again sends no notification;
            // name is the calling property, e.g. Speed.
            if (EqualityComparer<T>.Default.Equals(field, value))
                return;
            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        /// <summary>A failure whose message is already the ERRORnn string to show.</summary>
        private class TransferException : Exception
        {
            public TransferException(string message) : base(message) { }
        }
    }
}
