using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the real window on its own UI thread, as Programa does, with the install folder moved to a
/// temporary one, and serves the components' files on 127.0.0.1.
/// </summary>
static class Ajuda {
  public const string Chave = "Software\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\VexScreen";
  static readonly string Pasta = Path.Combine(Path.GetTempPath(), "vexscreen-testes-" + Guid.NewGuid().ToString("N"));
  static readonly Dictionary<string, byte[]> Servidos = new Dictionary<string, byte[]>();
  public static readonly List<string> Pedidos = new List<string>();
  static readonly string Endereco;
  static readonly BlockingCollection<Action> Fila = new BlockingCollection<Action>();

  static Ajuda() {
    Environment.SetEnvironmentVariable("XDG_DATA_HOME", Pasta);
    Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", Path.Combine(Pasta, "Desktop"));
    Thread ui = new Thread(() => { foreach (Action a in Fila.GetConsumingEnumerable()) a(); }) { IsBackground = true };
    ui.SetApartmentState(ApartmentState.STA);
    ui.Start();
    TcpListener livre = new TcpListener(IPAddress.Loopback, 0);
    livre.Start();
    Endereco = "http://127.0.0.1:" + ((IPEndPoint)livre.LocalEndpoint).Port + "/";
    livre.Stop();
    HttpListener http = new HttpListener();
    http.Prefixes.Add(Endereco);
    http.Start();
    new Thread(() => {
      while (true) {
        HttpListenerContext c = http.GetContext();
        string nome = c.Request.Url.AbsolutePath.TrimStart('/');
        byte[] dados;
        lock (Servidos) { Pedidos.Add(nome); Servidos.TryGetValue(nome, out dados); }
        if (dados == null) c.Response.StatusCode = 404;
        else c.Response.OutputStream.Write(dados, 0, dados.Length);
        c.Response.Close();
      }
    }) { IsBackground = true }.Start();
  }

  public static Componente[] Componentes {
    get { return (Componente[])typeof(Janela).GetField("Componentes", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null); }
  }

  /// <summary>
  /// Starts from no install: the folder and the uninstall entry are removed, and each component is
  /// pointed at a file made here, served with its own SHA-256.
  /// </summary>
  public static void Limpar() {
    if (Directory.Exists(Programa.Destino)) Directory.Delete(Programa.Destino, true);
    Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(Chave, false);
    lock (Servidos) Pedidos.Clear();
    ServirTodos();
  }

  public static void ServirTodos() {
    foreach (Componente c in Componentes) Servir(c, Feito(c, c.Extrair == null ? null : c.Extrair.Keys));
  }

  /// <summary>The component's download: a zip holding the given entries, or a plain file.</summary>
  public static byte[] Feito(Componente c, IEnumerable<string> entradas) {
    MemoryStream m = new MemoryStream();
    if (entradas == null) { m.Write(new byte[] { 77, 90, 1, 2 }, 0, 4); return m.ToArray(); }
    using (ZipArchive z = new ZipArchive(m, ZipArchiveMode.Create, true))
      foreach (string e in entradas)
        using (StreamWriter w = new StreamWriter(z.CreateEntry(e).Open())) w.Write(c.Nome);
    return m.ToArray();
  }

  public static void Servir(Componente c, byte[] dados) {
    c.Url = Endereco + c.Arquivo;
    using (SHA256 sha = SHA256.Create()) c.Sha = BitConverter.ToString(sha.ComputeHash(dados)).Replace("-", "").ToLowerInvariant();
    lock (Servidos) Servidos[c.Arquivo] = dados;
  }

  /// <summary>
  /// Opens the window with Application.Run, as Programa does, on the one UI thread that all the
  /// tests share: Mono's WinForms posts the awaits of every window to the first UI thread.
  /// </summary>
  public static Janela Abrir(bool desinstalar, out ManualResetEvent fechada) {
    // A window that a failed test left open is closed, so that it holds up no other test.
    foreach (Form f in Application.OpenForms.OfType<Form>().ToList()) f.Invoke(new Action(f.Close));
    Janela j = null;
    ManualResetEvent aberta = new ManualResetEvent(false), fim = new ManualResetEvent(false);
    Fila.Add(() => { j = new Janela(desinstalar); j.Shown += delegate { aberta.Set(); }; Application.Run(j); fim.Set(); });
    Assert.True(aberta.WaitOne(10000));
    fechada = fim;
    return j;
  }

  public static T Campo<T>(Janela j, string nome) {
    return (T)typeof(Janela).GetField(nome, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(j);
  }

  public static T Na<T>(Janela j, Func<T> f) {
    return (T)j.Invoke(f);
  }

  public static void Clicar(Janela j, string botao) {
    j.Invoke(new Action(() => Campo<Botao>(j, botao).PerformClick()));
  }

  /// <summary>Waits until the main button is enabled again, then returns the status line.</summary>
  public static string Esperar(Janela j) {
    for (int i = 0; i < 300 && !Na(j, () => Campo<Botao>(j, "botaoPrincipal").Enabled); i++) Thread.Sleep(100);
    return Na(j, () => Campo<Label>(j, "estado").Text);
  }
}
