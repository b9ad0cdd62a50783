-- ZalleDex local database (SQLite, reached through ODBC with Driver=SQLite3).
-- Types chosen for what ODBC hands the typed rows: BIT -> bool, SMALLINT -> short, INTEGER -> int,
-- DATETIME -> DateTime, VARCHAR/TEXT -> string. Foreign keys stay off (SQLite default).

-- Gallery: every resource has a RECURSO row and one row in the table of its kind (same id).
CREATE TABLE RECURSO (idRecurso INTEGER PRIMARY KEY AUTOINCREMENT, descripcion VARCHAR(150), rutaFichero VARCHAR(255),
  nombreFichero VARCHAR(30), fechaCreacion DATETIME, idRecursoCentral INTEGER);
CREATE TABLE VIDEO (idVideo INTEGER PRIMARY KEY REFERENCES RECURSO(idRecurso));
CREATE TABLE AUDIO (idAudio INTEGER PRIMARY KEY REFERENCES RECURSO(idRecurso));
CREATE TABLE IMAGEN (idImagen INTEGER PRIMARY KEY REFERENCES RECURSO(idRecurso));
CREATE TABLE TEXTO (idTexto INTEGER PRIMARY KEY REFERENCES RECURSO(idRecurso), extension VARCHAR(10));
CREATE TABLE PERFIL_MIDP (nombrePerfil VARCHAR(20) PRIMARY KEY);
CREATE TABLE APLICACION_JAVA (IdAplicacionJava INTEGER PRIMARY KEY REFERENCES RECURSO(idRecurso), perfilMIDP VARCHAR(20));

-- Formats a resource can be converted to, in order of preference, and the formats each resource has.
CREATE TABLE FORMATO_VIDEO (extensionVideo VARCHAR(10) PRIMARY KEY, prioridad INTEGER);
CREATE TABLE FORMATO_AUDIO (extensionAudio VARCHAR(10) PRIMARY KEY, prioridad INTEGER);
CREATE TABLE FORMATO_IMAGEN (extensionImagen VARCHAR(10) PRIMARY KEY, prioridad INTEGER);
CREATE TABLE ASIGNA_FORMATO_VIDEO (idVideo INTEGER REFERENCES VIDEO(idVideo), formatoVideo VARCHAR(10), PRIMARY KEY (idVideo, formatoVideo));
CREATE TABLE ASIGNA_FORMATO_AUDIO (idAudio INTEGER REFERENCES AUDIO(idAudio), formatoAudio VARCHAR(10), PRIMARY KEY (idAudio, formatoAudio));
CREATE TABLE ASIGNA_FORMATO_IMAGEN (idImagen INTEGER REFERENCES IMAGEN(idImagen), formatoImagen VARCHAR(10), PRIMARY KEY (idImagen, formatoImagen));

-- Campaigns: the resource of each kind (a RECURSO id) with its priority, and the attempt limits per phone.
CREATE TABLE CAMPANYA (idCampanya INTEGER PRIMARY KEY AUTOINCREMENT, nombreCampanya VARCHAR(125) NOT NULL,
  fechaCreacion DATETIME, fechaInicio DATETIME, fechaFin DATETIME,
  finalizada BIT NOT NULL DEFAULT 0, enCurso BIT NOT NULL DEFAULT 0, abortada BIT NOT NULL DEFAULT 0, motivoAborto VARCHAR(255),
  videoCampanya INTEGER REFERENCES VIDEO(idVideo), prioridadVideo INTEGER,
  audioCampanya INTEGER REFERENCES AUDIO(idAudio), prioridadAudio INTEGER,
  imagenCampanya INTEGER REFERENCES IMAGEN(idImagen), prioridadImagen INTEGER,
  textoCampanya INTEGER REFERENCES TEXTO(idTexto), prioridadTexto INTEGER,
  aplicacionJava INTEGER REFERENCES APLICACION_JAVA(IdAplicacionJava), prioridadAplicacionJava INTEGER,
  remitente VARCHAR(50), intentosConexionDispositivo SMALLINT, intentosConexionError SMALLINT, idCampanyaCentral INTEGER);

-- One row per campaign and phone: the outcome of the last attempt and the attempt counters.
CREATE TABLE CONTACTO (idCampanya INTEGER NOT NULL REFERENCES CAMPANYA(idCampanya), direccionTerminal VARCHAR(20) NOT NULL,
  fecha DATETIME, recursoEnviado INTEGER REFERENCES RECURSO(idRecurso),
  enviado BIT NOT NULL DEFAULT 0, rechazado BIT NOT NULL DEFAULT 0, ningunFormatoValido BIT NOT NULL DEFAULT 0,
  error BIT NOT NULL DEFAULT 0, descripcionError VARCHAR(150), numeroIntentos SMALLINT NOT NULL DEFAULT 0,
  timeout BIT NOT NULL DEFAULT 0, numeroIntentosError SMALLINT NOT NULL DEFAULT 0, enviadoACentral BIT NOT NULL DEFAULT 0,
  PRIMARY KEY (idCampanya, direccionTerminal));

-- Phones seen (address = 12 hex digits) and phone models by address prefix (first 6 hex digits, upper case).
CREATE TABLE TERMINAL (direccion VARCHAR(20) NOT NULL PRIMARY KEY, nombre VARCHAR(248), enviadoACentral BIT NOT NULL DEFAULT 0);
CREATE TABLE MODELO (cabeceraDireccion VARCHAR(10) NOT NULL, userAgent VARCHAR(150), nombreUserFriendly VARCHAR(50));
CREATE INDEX IX_MODELO_cabeceraDireccion ON MODELO (cabeceraDireccion);

-- Lookup rows the import forms list.
INSERT INTO FORMATO_VIDEO (extensionVideo, prioridad) VALUES ('3gp', 1), ('mp4', 2);
INSERT INTO FORMATO_AUDIO (extensionAudio, prioridad) VALUES ('mp3', 1), ('aac', 2), ('amr', 3), ('wav', 4), ('mmf', 5);
INSERT INTO FORMATO_IMAGEN (extensionImagen, prioridad) VALUES ('jpg', 1), ('gif', 2), ('png', 3), ('bmp', 4);
INSERT INTO PERFIL_MIDP (nombrePerfil) VALUES ('MIDP-1.0'), ('MIDP-2.0');
