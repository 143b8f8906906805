/*
 * Runs real transfers between two Server instances over the loopback address inside temporary
 * folders, and checks the bytes that arrive, the reported progress and the messages raised through
 * ServerError. Each test starts the receiver on a pool thread, waits until it listens, then sends
 * synchronously from the test thread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using SRF;
using SRF.Messages;
using SRF.Resources;
using Xunit;

// One class, so that no two tests listen on Server.Port at once.
public class ServerTests : IDisposable
{
    /// <summary>
    /// xUnit builds a new instance per test, so each test gets its own temporary folder, which
    /// Dispose deletes with all its content.
    /// </summary>
    private readonly string root = Directory.CreateTempSubdirectory("srf").FullName;
    private readonly Server sender = new Server();
    private readonly Server receiver = new Server();
    /// <summary>
    /// Handlers of both servers add to this list from different threads, hence the lock.
    /// </summary>
    private readonly List<string> errors = new List<string>();

    public ServerTests()
    {
        sender.ServerError += (s, e) => { lock (errors) errors.Add(e.Exception.Message); };
        receiver.ServerError += (s, e) => { lock (errors) errors.Add(e.Exception.Message); };
    }

    public void Dispose() => Directory.Delete(root, true);

    private string Write(string name, int size)
    {
        var path = Path.Combine(root, name);
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        var bytes = new byte[size];
        // Seeding with the size makes the content repeatable for a given size.
        new Random(size).NextBytes(bytes);
        File.WriteAllBytes(path, bytes);
        return path;
    }

    private Task StartReceiver(string folder)
    {
        var receiving = Task.Run(() => receiver.Receive(folder));
        // The receiver sets WaitConnection only after its listener has started, so connecting
        // after this succeeds; a sender started earlier would fail with ERROR06.
        Assert.True(SpinWait.SpinUntil(() => receiver.Action == Resource.WaitConnection, 10000));
        return receiving;
    }

    private void Transfer(string path, string destination)
    {
        Directory.CreateDirectory(destination);
        var receiving = StartReceiver(destination);
        sender.Send("127.0.0.1", path);
        // The receiver sets its final Action only after its last OK, so its task is awaited before
        // the checks.
        Assert.True(receiving.Wait(10000));
        Assert.Empty(errors);
        Assert.Equal(Resource.EndSending, sender.Action);
        Assert.Equal(Resource.EndReceiving, receiver.Action);
        Assert.Equal(100, receiver.TotalProgress);
        Assert.Equal(receiver.ItemsCount, receiver.ItemsDone);
    }

    [Fact]
    public void NestedFolderArrivesByteForByte()
    {
        // 3 MiB + 17 bytes fills the 1 MiB buffer three times and ends in a 17-byte round; the
        // empty file takes the zero-length path of Copy, and the empty folder travels only in the
        // listing.
        Write("in/tree/big.bin", 3 * 1024 * 1024 + 17);
        Write("in/tree/empty.bin", 0);
        Write("in/tree/sub/small.txt", 100);
        Directory.CreateDirectory(Path.Combine(root, "in/tree/none"));

        Transfer(Path.Combine(root, "in/tree"), Path.Combine(root, "out"));

        // Six items: the folders tree, sub and none plus three files; the size is 3145745 + 0 +
        // 100.
        Assert.Equal(6, receiver.ItemsCount);
        Assert.Equal(3 * 1024 * 1024 + 117, receiver.TotalSize);
        Assert.True(Directory.Exists(Path.Combine(root, "out/tree/none")));
        foreach (var name in new[] { "big.bin", "empty.bin", "sub/small.txt" })
            Assert.Equal(File.ReadAllBytes(Path.Combine(root, "in/tree", name)), File.ReadAllBytes(Path.Combine(root, "out/tree", name)));
    }

    [Fact]
    public void SingleFileArrives()
    {
        var path = Write("one.bin", 5000);

        Transfer(path, Path.Combine(root, "out"));

        Assert.Equal(File.ReadAllBytes(path), File.ReadAllBytes(Path.Combine(root, "out/one.bin")));
    }

    [Fact]
    public void InvalidPathAndNoListenerReachTheEvent()
    {
        // An empty path is neither file nor folder, giving ERROR01 before any connection; nothing
        // listens for the second send, giving ERROR06.
        sender.Send("127.0.0.1", "");
        sender.Send("127.0.0.1", Write("one.bin", 10));

        Assert.Equal(new[] { Resource.ERROR01, Resource.ERROR06 }, errors);
        Assert.Equal(Resource.Error, sender.Action);
    }

    [Fact]
    public async Task UnexpectedCommandIsAnsweredWithError()
    {
        var receiving = StartReceiver(root);
        using (var client = new TcpClient("127.0.0.1", Server.Port))
        {
            var stream = client.GetStream();
            // End where the receiver expects Hello makes it fail with ERROR03 and answer with the
            // Error byte before closing.
            stream.WriteByte((byte)Commands.End);
            Assert.Equal((int)Commands.Error, stream.ReadByte());
        }
        await receiving.WaitAsync(TimeSpan.FromSeconds(10));

        Assert.Equal(new[] { Resource.ERROR03 }, errors);
    }
}
