// The backend stand-in's state and rules: the insurer's records (data/aseguradora.xml), the
// users registered against them, the tokens issued at sign-in and the claim alerts with their
// folios. It stands in for the app's backend and the insurer's web service behind it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Xml.Serialization;
using Models.ResponseModel;
using ServicesZalvirioProtectV2.Models;
using ServicesZalvirioProtectV2.Models.Base;
using ServicesZalvirioProtectV2.Models.WebServices.Response;

namespace ProtectApi
{
    /// <summary>
    /// One policy as the insurer's web service holds it.
    /// </summary>
    public class Registro
    {
        public string Aseguradora { get; set; }
        public string TelefonoAseguradora { get; set; }
        public string TelefonoCabina { get; set; }
        public AutoEmitido AutoEmitido { get; set; }
        [XmlElement("STATUS_POLIZA")]
        public ResStatusPoliza StatusPoliza { get; set; }

        public string Poliza => AutoEmitido.AutoEmitidoIdentificacion.Poliza;
    }

    [XmlRoot("Registros")]
    public class Registros
    {
        [XmlElement("Registro")]
        public List<Registro> Items { get; set; }
    }

    public class Usuario
    {
        public string Email { get; set; }
        public string Password { get; set; }
        public string Poliza { get; set; }
        public string Token { get; set; }
    }

    public class Estado
    {
        public Dictionary<string, Usuario> Usuarios { get; set; } = new Dictionary<string, Usuario>(StringComparer.OrdinalIgnoreCase);
        public List<AlertPolizaDto> Alertas { get; set; } = new List<AlertPolizaDto>();
    }

    public class Backend
    {
        readonly List<Registro> _registros;
        readonly string _stateFile;

        public Backend(string recordsFile, string promotionsFile, string stateFile)
        {
            using (var reader = File.OpenRead(recordsFile))
                _registros = ((Registros)new XmlSerializer(typeof(Registros)).Deserialize(reader)).Items;
            Promociones = JsonSerializer.Deserialize<List<PromotionsResponse>>(File.ReadAllText(promotionsFile));
            _stateFile = stateFile;
            if (_stateFile != null && File.Exists(_stateFile))
            {
                State = JsonSerializer.Deserialize<Estado>(File.ReadAllText(_stateFile));
                State.Usuarios = new Dictionary<string, Usuario>(State.Usuarios, StringComparer.OrdinalIgnoreCase);
            }
        }

        public Estado State { get; } = new Estado();

        public List<PromotionsResponse> Promociones { get; }

        /// <summary>
        /// Keeps users and alerts across restarts when a state file was given.
        /// </summary>
        void Save()
        {
            if (_stateFile != null)
                File.WriteAllText(_stateFile, JsonSerializer.Serialize(State));
        }

        static ResultBase<T> Result<T>(bool success, string message, T result = default)
        {
            return new ResultBase<T> { success = success, message = message, result = result };
        }

        Registro Registro(string poliza) => _registros.FirstOrDefault(r => r.Poliza == poliza?.Trim());

        Usuario Usuario(string email, string password)
        {
            return email != null && State.Usuarios.TryGetValue(email.Trim(), out var usuario) && usuario.Password == password ? usuario : null;
        }

        public Usuario UsuarioDelToken(string token)
        {
            return State.Usuarios.Values.FirstOrDefault(u => u.Token != null && u.Token == token);
        }

        /// <summary>
        /// The policy must be the insurer's and its holder's RFC must match.
        /// </summary>
        string ValidarPoliza(string poliza, string rfc)
        {
            var registro = Registro(poliza);
            if (registro == null)
                return "La póliza " + poliza + " no existe.";
            if (!string.Equals(registro.AutoEmitido.Contratante.RFC, rfc?.Trim(), StringComparison.OrdinalIgnoreCase))
                return "El RFC no corresponde a la póliza.";
            return null;
        }

        public ResultBase<LoginResponse> Login(LoginDto dto)
        {
            var usuario = Usuario(dto.Email, dto.Password);
            if (usuario == null)
                return Result<LoginResponse>(false, "Correo o contraseña incorrectos.");

            usuario.Token = Guid.NewGuid().ToString("N");
            Save();
            var auto = Registro(usuario.Poliza).AutoEmitido;
            var agencia = auto.Agencia;
            var result = Result(true, "Bienvenido.", new LoginResponse
            {
                res = true,
                poliza = usuario.Poliza,
                estadopoliza = auto.AutoEmitidoIdentificacion.PolizaEstado,
                nombreagencia = agencia.Agencia,
                imagenagencia = agencia.AgenciaImagen
            });
            result.token = usuario.Token;
            return result;
        }

        public ResultBase<RegisterRespose> CreateUser(RegisterDto dto)
        {
            if (State.Usuarios.ContainsKey(dto.Email.Trim()))
                return Result(false, "El correo ya está registrado.", new RegisterRespose { res = false, error = "Correo registrado" });

            string error = ValidarPoliza(dto.Poliza, dto.RFC);
            if (error != null)
                return Result(false, error, new RegisterRespose { res = false, error = error });

            State.Usuarios[dto.Email.Trim()] = new Usuario { Email = dto.Email.Trim(), Password = dto.Password, Poliza = dto.Poliza.Trim() };
            Save();
            return Result(true, "Registro exitoso, bienvenido.", new RegisterRespose { res = true });
        }

        public ResultBase<ResUsuarioRecovery> RecoveryPassword(RecoveryDto dto)
        {
            if (!State.Usuarios.ContainsKey(dto.Email.Trim()))
                return Result(false, "El correo no está registrado.", new ResUsuarioRecovery { RES = false, Error = "Correo no registrado" });

            return Result(true, "Enviamos su contraseña a " + dto.Email.Trim() + ".", new ResUsuarioRecovery { RES = true });
        }

        public ResultBase<object> GetExistPolizaEmail(StatusEmail dto)
        {
            return State.Usuarios.TryGetValue(dto.Email.Trim(), out var usuario)
                ? Result<object>(true, "El correo tiene la póliza " + usuario.Poliza + " asociada.")
                : Result<object>(false, "El correo no tiene póliza asociada.");
        }

        public ResultBase<ResRemplacePoliza> ReemplacePoliza(RegisterDto dto)
        {
            var usuario = Usuario(dto.Email, dto.Password);
            if (usuario == null)
                return Result(false, "Correo o contraseña incorrectos.", new ResRemplacePoliza { RES = false });

            string error = ValidarPoliza(dto.Poliza, dto.RFC);
            if (error != null)
                return Result(false, error, new ResRemplacePoliza { RES = false, Error = error });

            usuario.Poliza = dto.Poliza.Trim();
            Save();
            return Result(true, "Su póliza fue reemplazada por la " + usuario.Poliza + ".", new ResRemplacePoliza { RES = true, Poliza = usuario.Poliza });
        }

        public ResultBase<PolizaInformationHome> GetInformationPolizaAll(Usuario usuario, PolizaDto dto)
        {
            if (Usuario(dto.Email, dto.Password) != usuario || usuario.Poliza != dto.Poliza?.Trim())
                return Result<PolizaInformationHome>(false, "La póliza no corresponde al usuario.");

            var registro = Registro(usuario.Poliza);
            var auto = registro.AutoEmitido;
            var contratante = auto.Contratante;
            return Result(true, "", new PolizaInformationHome
            {
                Poliza = registro.Poliza,
                NombreCompleto = string.Join(" ", new[] { contratante.PrimerNombre, contratante.SegundoNombre, contratante.PrimerApellido, contratante.SegundoApellido }.Where(n => !string.IsNullOrEmpty(n))),
                Agencia = auto.Agencia.Agencia,
                Aseguradora = registro.Aseguradora,
                UrlPoliza = auto.AutoEmitidoIdentificacion.PolizaURL,
                UrlCondicionesGenerales = auto.AutoEmitidoIdentificacion.CondicionesGeneralesURL,
                Automovil = auto.Vehiculo.Marca + " " + auto.Vehiculo.Descripcion + " " + auto.Vehiculo.Modelo,
                Serie = auto.Vehiculo.NoSerie,
                Correo = usuario.Email,
                Telefono = contratante.Telefono1Numero,
                TelefonoAseguradora = registro.TelefonoAseguradora,
                TelefonoCabina = registro.TelefonoCabina,
                statusPoliza = registro.StatusPoliza,
                AutoEmitidoResponse = new AutoEmitido { Agencia = auto.Agencia, AutoEmitidoIdentificacion = auto.AutoEmitidoIdentificacion }
            });
        }

        public ResultBase<AlertPolizaResponse> AddAlertPoliza(AlertPolizaDto dto)
        {
            var usuario = Usuario(dto.Email, dto.Password);
            if (usuario == null || usuario.Poliza != dto.Poliza.Trim())
                return Result(false, "La póliza no corresponde al usuario.", new AlertPolizaResponse { res = false });

            State.Alertas.Add(dto);
            Save();
            int folio = State.Alertas.Count;
            return Result(true, "Su reporte quedó registrado con el folio " + folio + ", en breve lo contactaremos.", new AlertPolizaResponse { res = true, folio = folio });
        }
    }
}
