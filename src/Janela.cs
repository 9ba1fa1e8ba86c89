/*
 * Runs a Windows Forms window that either installs or uninstalls the app, depending on the
 * constructor flag. Installing extracts the embedded app archive into Programa.Destino. It then
 * downloads each entry of Componentes, checks its SHA-256 against the table, extracts or copies
 * it, and records the hash in componentes.json so that later runs skip components already in
 * place. Background steps report through Estado and Progresso, which marshal to the UI thread. It
 * finishes by copying itself as the uninstaller, creating shortcuts and writing an uninstall entry
 * under the current user's registry. Uninstalling removes those entries and deletes the folder
 * after the window closes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Win32;

internal class Janela : Form {
  /// <summary>
  /// Called only from OnHandleCreated. Its return value is ignored.
  /// </summary>
  [System.Runtime.InteropServices.DllImport("dwmapi.dll", PreserveSig = true)]
  static extern int DwmSetWindowAttribute(IntPtr hwnd, int attr, ref int value, int size);

  /// <summary>
  /// These colours are internal so other types in the assembly can share the same palette.
  /// </summary>
  internal static readonly Color Fundo = Color.FromArgb(6, 8, 13);
  internal static readonly Color Cartao = Color.FromArgb(13, 18, 28);
  internal static readonly Color Azul = Color.FromArgb(42, 120, 255);
  static readonly Color AzulClaro = Color.FromArgb(79, 168, 255);
  internal static readonly Color Texto = Color.FromArgb(233, 238, 248);
  internal static readonly Color Apagado = Color.FromArgb(142, 153, 173);

  readonly bool modoDesinstalar;
  Image logo;
  Label titulo, subtitulo, estado, rodape;
  BarraProgresso barra;
  Botao botaoPrincipal, botaoSecundario;
  CheckBox atalho;
  /// <summary>
  /// Set only after a successful install. From then on, the main button launches the app instead of
  /// installing again.
  /// </summary>
  bool terminou;

  /// <summary>
  /// Each entry has either Extrair, which maps a zip entry path to a path relative to Destino, or
  /// Copiar, which copies the raw download. Instalar and JaInstalado choose the branch by Extrair
  /// != null. MB is an approximate size that weights the progress bar and the status text. Sha is
  /// compared case-insensitively with the lowercase hex that Sha256 produces.
  /// </summary>
  static readonly Componente[] Componentes = new Componente[] {
    new Componente { Nome = "FFmpeg 8.1", Arquivo = "ffmpeg.zip", MB = 104,
      Url = "https://github.com/GyanD/codexffmpeg/releases/download/8.1/ffmpeg-8.1-essentials_build.zip",
      Sha = "8748283d821613d930b0e7be685aaa9df4ca6f0ad4d0c42fd02622b3623463c6",
      Extrair = new Dictionary<string, string> { { "ffmpeg-8.1-essentials_build/bin/ffmpeg.exe", "bin\\ffmpeg.exe" } } },
    new Componente { Nome = "MediaMTX 1.21.4", Arquivo = "mediamtx.zip", MB = 28,
      Url = "https://github.com/bluenviron/mediamtx/releases/download/v1.21.4/mediamtx_v1.21.4_windows_amd64.zip",
      Sha = "835645b2700ffce4d2b6cb04bfa0aadce95335da6dfc0d7c2114e6da585734f8",
      Extrair = new Dictionary<string, string> { { "mediamtx.exe", "bin\\mediamtx.exe" } } },
    new Componente { Nome = "cloudflared 2026.11.2", Arquivo = "cloudflared.exe", MB = 53,
      Url = "https://github.com/cloudflare/cloudflared/releases/download/2026.11.2/cloudflared-windows-amd64.exe",
      Sha = "555b46c85582461d189cac30d14ad05480d612613801be9f110b8ce08c5b2113",
      Copiar = "bin\\cloudflared.exe" },
    new Componente { Nome = "Node.js 26.13.1", Arquivo = "node.zip", MB = 35,
      Url = "https://nodejs.org/dist/v26.13.1/node-v26.13.1-win-x64.zip",
      Sha = "e2edda75bfb089654705cf65a13b58933bfd5f57148e8ebda916f58a2474f1f7",
      Extrair = new Dictionary<string, string> { { "node-v26.13.1-win-x64/node.exe", "runtime\\node.exe" } } }
  };

  public Janela(bool desinstalar) {
    modoDesinstalar = desinstalar;
    Text = desinstalar ? "Desinstalar Vex Screen" : "Instalar Vex Screen";
    AutoScaleMode = AutoScaleMode.Dpi;
    ClientSize = new Size(560, 430);
    FormBorderStyle = FormBorderStyle.FixedSingle;
    MaximizeBox = false;
    StartPosition = FormStartPosition.CenterScreen;
    BackColor = Fundo;
    ForeColor = Texto;
    Font = new Font("Segoe UI", 10f);
    DoubleBuffered = true;

    // If the icon cannot be extracted, the window keeps the default icon rather than failing.
    try { Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath); } catch { }
    // The logo resource is optional. When it is missing, logo stays null and OnPaint draws no
    // logo.
    using (Stream s = Assembly.GetExecutingAssembly().GetManifestResourceStream("logo.png")) {
      if (s != null) logo = Image.FromStream(s);
    }

    // The title label gets empty text because PintarTitulo draws the two-colour title itself.
    titulo = Rotulo("", new Font("Segoe UI Semibold", 22f), Texto, 0, 168, 560, 44);
    titulo.Paint += PintarTitulo;
    subtitulo = Rotulo(desinstalar ? "Isso remove o Vex Screen deste PC." : "Compartilhe a tela do PC com os amigos, sem perder FPS.", new Font("Segoe UI", 10.5f), Apagado, 0, 212, 560, 24);

    estado = Rotulo("", new Font("Segoe UI", 10f), Texto, 40, 262, 480, 22);
    barra = new BarraProgresso { Location = new Point(40, 290), Size = new Size(480, 10), Visible = false };
    Controls.Add(barra);

    // The checkbox sits at the same height as the hidden progress bar. Instalar hides the checkbox
    // before it shows the bar, so the two never appear together.
    atalho = new CheckBox { Text = "Criar atalho na área de trabalho", Checked = true, ForeColor = Apagado, BackColor = Fundo, Location = new Point(40, 300), AutoSize = true, Visible = !desinstalar, FlatStyle = FlatStyle.Flat };
    Controls.Add(atalho);

    botaoPrincipal = new Botao(desinstalar ? "Desinstalar" : "Instalar", true) { Location = new Point(40, 340), Size = new Size(230, 46) };
    botaoSecundario = new Botao(desinstalar ? "Cancelar" : "Fechar", false) { Location = new Point(290, 340), Size = new Size(230, 46) };
    // A single handler serves three states: launch after success, uninstall, or install. Install
    // is also used for a retry after failure.
    botaoPrincipal.Click += async (o, e) => {
      if (terminou) { AbrirVexScreen(); Close(); return; }
      if (modoDesinstalar) Desinstalar(); else await Instalar();
    };
    botaoSecundario.Click += (o, e) => Close();
    Controls.Add(botaoPrincipal);
    Controls.Add(botaoSecundario);

    rodape = Rotulo(desinstalar ? "" : "Os componentes são baixados dos sites oficiais e conferidos um a um.", new Font("Segoe UI", 8.5f), Color.FromArgb(91, 101, 120), 0, 400, 560, 20);
  }

  protected override void OnHandleCreated(EventArgs e) {
    base.OnHandleCreated(e);
    // Sets DWM window attribute 20 to 1 once the handle exists. Any failure is ignored so the
    // window still opens.
    try { int preto = 1; DwmSetWindowAttribute(Handle, 20, ref preto, 4); } catch { }
  }

  protected override void OnPaint(PaintEventArgs e) {
    base.OnPaint(e);
    Graphics g = e.Graphics;
    g.SmoothingMode = SmoothingMode.AntiAlias;
    g.InterpolationMode = InterpolationMode.HighQualityBicubic;
    using (GraphicsPath path = new GraphicsPath()) {
      // The ellipse starts 60 px above the client area. The gradient therefore fades from a blue
      // glow at alpha 70 behind the logo to fully transparent at its edge.
      path.AddEllipse(130, -60, 300, 240);
      using (PathGradientBrush pgb = new PathGradientBrush(path)) {
        pgb.CenterColor = Color.FromArgb(70, Azul);
        pgb.SurroundColors = new Color[] { Color.FromArgb(0, Fundo) };
        g.FillPath(pgb, path);
      }
    }
    if (logo != null) {
      // Keeps the aspect ratio at a fixed width of 150. For a 600×400 logo, h = 100, and x = (560
      // − 150) / 2 = 205.
      int w = 150, h = (int)(150.0 * logo.Height / logo.Width);
      g.DrawImage(logo, (ClientSize.Width - w) / 2, 30, w, h);
    }
  }

  void PintarTitulo(object sender, PaintEventArgs e) {
    Graphics g = e.Graphics;
    g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
    Font f = titulo.Font;
    StringFormat fmt = StringFormat.GenericTypographic;
    SizeF s1 = g.MeasureString("Vex", f, 1000, fmt), s2 = g.MeasureString(" Screen", f, 1000, fmt);
    // Centres both words as one run. For example, if "Vex" measures 60 and " Screen" measures 130
    // in a 560-wide label, x = (560 − 190) / 2 = 185, and " Screen" starts at 245.
    float x = (titulo.Width - s1.Width - s2.Width) / 2f;
    using (SolidBrush b1 = new SolidBrush(AzulClaro)) g.DrawString("Vex", f, b1, x, 4, fmt);
    using (SolidBrush b2 = new SolidBrush(Texto)) g.DrawString(" Screen", f, b2, x + s1.Width, 4, fmt);
  }

  /// <summary>
  /// Adds the label to Controls at once. Its transparent background lets the form's painted glow
  /// show through.
  /// </summary>
  Label Rotulo(string texto, Font fonte, Color cor, int x, int y, int w, int h) {
    Label l = new Label { Text = texto, Font = fonte, ForeColor = cor, BackColor = Color.Transparent, Location = new Point(x, y), Size = new Size(w, h), TextAlign = ContentAlignment.MiddleCenter };
    Controls.Add(l);
    return l;
  }

  void Estado(string texto) {
    // May be called from background tasks or download events. BeginInvoke queues the update on the
    // UI thread without blocking the caller.
    if (InvokeRequired) { BeginInvoke(new Action<string>(Estado), texto); return; }
    estado.Text = texto;
  }

  void Progresso(double v) {
    if (InvokeRequired) { BeginInvoke(new Action<double>(Progresso), v); return; }
    barra.Valor = v;
  }

  /// <summary>
  /// Every failure lands in the single catch, which removes the temporary folder and turns the main
  /// button into a retry. Components already recorded are skipped on the next attempt.
  /// </summary>
  async Task Instalar() {
    botaoPrincipal.Enabled = false;
    botaoSecundario.Enabled = false;
    atalho.Visible = false;
    barra.Visible = true;
    estado.ForeColor = Texto;
    // Downloads are staged in a folder inside Destino, which is removed on both success and
    // failure.
    string tmp = Path.Combine(Programa.Destino, ".baixando");
    try {
      Estado("Preparando…");
      // Running copies of the component programs are killed first. Otherwise, overwriting their
      // executables below would fail.
      FecharVexScreenAberto();
      Directory.CreateDirectory(Programa.Destino);
      Directory.CreateDirectory(Path.Combine(Programa.Destino, "bin"));
      Directory.CreateDirectory(Path.Combine(Programa.Destino, "runtime"));

      Estado("Copiando os arquivos do Vex Screen…");
      await Task.Run(delegate {
        using (Stream s = Assembly.GetExecutingAssembly().GetManifestResourceStream("app.zip"))
        using (ZipArchive z = new ZipArchive(s, ZipArchiveMode.Read)) {
          foreach (ZipArchiveEntry item in z.Entries) {
            // Entries with an empty Name are directory entries, so they have no file to extract.
            if (string.IsNullOrEmpty(item.Name)) continue;
            string dest = Path.Combine(Programa.Destino, item.FullName.Replace('/', '\\'));
            Directory.CreateDirectory(Path.GetDirectoryName(dest));
            item.ExtractToFile(dest, true);
          }
        }
      });
      // The first 4% of the bar stands for the app files. Downloads fill the next 92%, and the
      // last 4% is set when shortcuts and registry are done.
      Progresso(0.04);

      Dictionary<string, string> versoes = LerVersoes();
      Directory.CreateDirectory(tmp);
      int totalMB = 0;
      // With the current table, totalMB = 104 + 28 + 53 + 35 = 220.
      foreach (Componente c in Componentes) totalMB += c.MB;
      int feitoMB = 0;
      // This setting is process-wide and applies to every WebClient created below.
      ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

      foreach (Componente c in Componentes) {
        // Skipped components still advance the bar. For example, if the first component is
        // skipped, progress = 0.04 + 0.92 × 104 / 220 ≈ 0.475.
        if (JaInstalado(c, versoes)) { feitoMB += c.MB; Progresso(0.04 + 0.92 * feitoMB / totalMB); continue; }
        string arq = Path.Combine(tmp, c.Arquivo);
        // Holds the completed total at the start of this component. The progress handler then adds
        // only this file's fraction. For example, halfway through the second component: 0.04 +
        // 0.92 × (104 + 0.5 × 28) / 220 ≈ 0.533.
        int baseMB = feitoMB;
        using (WebClient web = new WebClient()) {
          web.DownloadProgressChanged += delegate(object o, DownloadProgressChangedEventArgs e) {
            // When the server sends no length, the fraction stays 0, so the bar holds at this
            // component's start.
            double parcial = e.TotalBytesToReceive > 0 ? (double)e.BytesReceived / e.TotalBytesToReceive : 0;
            Progresso(0.04 + 0.92 * (baseMB + parcial * c.MB) / totalMB);
            Estado(String.Format("Baixando {0}…  {1:0} de ~{2} MB", c.Nome, e.BytesReceived / 1048576.0, c.MB));
          };
          await web.DownloadFileTaskAsync(new Uri(c.Url), arq);
        }
        Estado("Conferindo " + c.Nome + "…");
        string sha = await Task.Run(() => Sha256(arq));
        // On a mismatch, the file is left in tmp. The catch then deletes it along with the folder.
        if (!sha.Equals(c.Sha, StringComparison.OrdinalIgnoreCase))
          throw new Exception("O arquivo do " + c.Nome + " veio diferente do esperado. A instalação foi cancelada por segurança.");
        await Task.Run(delegate {
          if (c.Extrair != null) {
            using (ZipArchive z = ZipFile.OpenRead(arq))
              foreach (KeyValuePair<string,string> par in c.Extrair) {
                // A missing entry aborts the whole install with a message that names the
                // component.
                ZipArchiveEntry entrada = z.GetEntry(par.Key);
                if (entrada == null) throw new Exception("Não achei " + par.Key + " no arquivo do " + c.Nome + ".");
                entrada.ExtractToFile(Path.Combine(Programa.Destino, par.Value), true);
              }
          } else File.Copy(arq, Path.Combine(Programa.Destino, c.Copiar), true);
          File.Delete(arq);
        });
        // The hash is recorded only after the files are placed. A failed extraction therefore
        // leaves the component to be downloaded again next time.
        versoes[c.Arquivo] = c.Sha;
        feitoMB += c.MB;
        Progresso(0.04 + 0.92 * feitoMB / totalMB);
      }

      try { Directory.Delete(tmp, true); } catch { }
      // Written only after every component succeeded. A failed run keeps the previous file.
      SalvarVersoes(versoes);

      Estado("Criando os atalhos…");
      string desinstalador = Path.Combine(Programa.Destino, "Desinstalar Vex Screen.exe");
      // A failed self-copy is ignored. The registry entry below still points to this path.
      try { File.Copy(Application.ExecutablePath, desinstalador, true); } catch { }
      CriarAtalho(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Programs), "Vex Screen.lnk"));
      if (atalho.Checked) CriarAtalho(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), "Vex Screen.lnk"));
      Registrar(desinstalador);

      Progresso(1);
      terminou = true;
      Estado("Pronto! O Vex Screen está instalado.");
      estado.ForeColor = Color.FromArgb(126, 226, 180);
      botaoPrincipal.Texto = "Abrir Vex Screen";
      botaoPrincipal.Enabled = true;
      botaoSecundario.Texto = "Fechar";
      botaoSecundario.Enabled = true;
    } catch (Exception ex) {
      try { Directory.Delete(tmp, true); } catch { }
      // Network errors get a generic message. Other exceptions, such as the hash mismatch, show
      // their own text.
      string msg = ex is WebException ? "Não consegui baixar os componentes. Verifique sua internet e tente de novo." : ex.Message;
      Estado(msg);
      estado.ForeColor = Color.FromArgb(255, 154, 164);
      barra.Visible = false;
      botaoPrincipal.Texto = "Tentar de novo";
      botaoPrincipal.Enabled = true;
      botaoSecundario.Enabled = true;
    }
  }

  /// <summary>
  /// Returns true only when the recorded hash equals the expected one and every target file exists.
  /// If the hash matches but node.exe was deleted, the component is downloaded again.
  /// </summary>
  static bool JaInstalado(Componente c, Dictionary<string, string> versoes) {
    string v;
    if (!versoes.TryGetValue(c.Arquivo, out v) || !v.Equals(c.Sha, StringComparison.OrdinalIgnoreCase)) return false;
    if (c.Extrair != null) {
      foreach (string alvo in c.Extrair.Values)
        if (!File.Exists(Path.Combine(Programa.Destino, alvo))) return false;
    }
    else if (!File.Exists(Path.Combine(Programa.Destino, c.Copiar))) return false;
    return true;
  }

  static Dictionary<string, string> LerVersoes() {
    Dictionary<string, string> d = new Dictionary<string, string>();
    try {
      string json = File.ReadAllText(Path.Combine(Programa.Destino, "componentes.json"));
      // Reads only "key": "64-hex" pairs, so a missing, unreadable or malformed file gives an
      // empty dictionary. A repeated key keeps its last value.
      foreach (Match m in Regex.Matches(json, "\"([^\"]+)\"\\s*:\\s*\"([0-9a-fA-F]{64})\"")) d[m.Groups[1].Value] = m.Groups[2].Value;
    } catch { }
    return d;
  }

  static void SalvarVersoes(Dictionary<string, string> d) {
    StringBuilder sb = new StringBuilder("{\n");
    int i = 0;
    foreach (KeyValuePair<string, string> p in d)
      sb.AppendFormat("  \"{0}\": \"{1}\"{2}\n", p.Key, p.Value, (++i < d.Count) ? "," : "");
    sb.Append("}\n");
    File.WriteAllText(Path.Combine(Programa.Destino, "componentes.json"), sb.ToString());
  }

  static string Sha256(string arq) {
    using (FileStream fs = File.OpenRead(arq))
    using (SHA256 sha = SHA256.Create())
      return BitConverter.ToString(sha.ComputeHash(fs)).Replace("-", "").ToLowerInvariant();
  }

  static void FecharVexScreenAberto() {
    foreach (Process proc in Process.GetProcesses()) {
      try {
        string nome = proc.ProcessName.ToLowerInvariant();
        // A process is killed only when its name is one of these and its executable path lies
        // under Destino. It then gets up to 3000 ms to exit.
        if (nome != "node" && nome != "ffmpeg" && nome != "mediamtx" && nome != "cloudflared" && nome != "loopback") continue;
        string caminho = proc.MainModule.FileName;
        if (caminho.StartsWith(Programa.Destino, StringComparison.OrdinalIgnoreCase)) { proc.Kill(); proc.WaitForExit(3000); }
      } catch { }
    }
  }

  static void CriarAtalho(string lnk) {
    try {
      // Uses the WScript.Shell COM object through late binding. Any failure is swallowed, so the
      // install finishes without that shortcut.
      Type shellType = Type.GetTypeFromProgID("WScript.Shell");
      object shell = Activator.CreateInstance(shellType);
      object sc = shellType.InvokeMember("CreateShortcut", BindingFlags.InvokeMethod, null, shell, new object[] { lnk });
      Type t = sc.GetType();
      // The shortcut runs wscript.exe on the .vbs in Destino, the same launch that AbrirVexScreen
      // performs.
      t.InvokeMember("TargetPath", BindingFlags.SetProperty, null, sc, new object[] { Path.Combine(Environment.SystemDirectory, "wscript.exe") });
      t.InvokeMember("Arguments", BindingFlags.SetProperty, null, sc, new object[] { "\"" + Path.Combine(Programa.Destino, "Vex Screen.vbs") + "\"" });
      t.InvokeMember("WorkingDirectory", BindingFlags.SetProperty, null, sc, new object[] { Programa.Destino });
      t.InvokeMember("IconLocation", BindingFlags.SetProperty, null, sc, new object[] { Path.Combine(Programa.Destino, "vexscreen.ico") + ",0" });
      t.InvokeMember("Description", BindingFlags.SetProperty, null, sc, new object[] { "Vex Screen - compartilhar a tela do PC" });
      t.InvokeMember("Save", BindingFlags.InvokeMethod, null, sc, null);
    } catch { }
  }

  static void Registrar(string desinstalador) {
    // Written under HKCU, so no elevation is needed. UninstallString starts the copied installer
    // with /desinstalar, which the constructor flag presumably receives.
    using (RegistryKey k = Registry.CurrentUser.CreateSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\VexScreen")) {
      k.SetValue("DisplayName", "Vex Screen");
      k.SetValue("DisplayVersion", Programa.Versao);
      k.SetValue("Publisher", "Editora Exemplo");
      k.SetValue("DisplayIcon", Path.Combine(Programa.Destino, "vexscreen.ico"));
      k.SetValue("InstallLocation", Programa.Destino);
      k.SetValue("UninstallString", "\"" + desinstalador + "\" /desinstalar");
      k.SetValue("URLInfoAbout", "https://produto.example");
      k.SetValue("NoModify", 1, RegistryValueKind.DWord);
      k.SetValue("NoRepair", 1, RegistryValueKind.DWord);
      k.SetValue("EstimatedSize", 230000, RegistryValueKind.DWord);
    }
  }

  static void AbrirVexScreen() {
    try { Process.Start(new ProcessStartInfo(Path.Combine(Environment.SystemDirectory, "wscript.exe"), "\"" + Path.Combine(Programa.Destino, "Vex Screen.vbs") + "\"") { WorkingDirectory = Programa.Destino }); } catch { }
  }

  /// <summary>
  /// Runs synchronously on the UI thread, so the window is unresponsive while processes are killed.
  /// </summary>
  void Desinstalar() {
    botaoPrincipal.Enabled = false;
    botaoSecundario.Enabled = false;
    Estado("Removendo…");
    FecharVexScreenAberto();
    string[] atalhos = new string[] {
      Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), "Vex Screen.lnk"),
      Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Programs), "Vex Screen.lnk") };
    foreach (string a in atalhos) try { File.Delete(a); } catch { }
    // With false, DeleteSubKeyTree does not throw when the key is already absent.
    try { Registry.CurrentUser.DeleteSubKeyTree("Software\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\VexScreen", false); } catch { }
    FormClosed += (o, e) => { try {
      // The install folder cannot be removed while this executable, which lives inside it, is
      // still running. Once the window closes, a hidden cmd waits 2 seconds so this process can
      // exit first, then deletes the folder.
      Process.Start(new ProcessStartInfo("cmd.exe", "/c timeout /t 2 /nobreak >nul & rmdir /s /q \"" + Programa.Destino + "\"") { CreateNoWindow = true, WindowStyle = ProcessWindowStyle.Hidden, UseShellExecute = false });
    } catch { } };
    // This text appears before the folder is actually removed, which happens only after the window
    // closes.
    Estado("O Vex Screen foi removido.");
    estado.ForeColor = Color.FromArgb(126, 226, 180);
    // The main button stays disabled and terminou stays false. Closing the window is the only
    // action left.
    botaoSecundario.Texto = "Fechar";
    botaoSecundario.Enabled = true;
  }
}
