-- Tables read and written by the programs in src/.
CREATE TABLE IF NOT EXISTS Empresa (
  EmpresaId  bigint PRIMARY KEY,
  EmpresaRUC bigint NOT NULL
);

CREATE TABLE IF NOT EXISTS EmpresaParm (
  EmpresaId      bigint NOT NULL,
  EmpresaParmNom varchar(40) NOT NULL,
  EmpresaParmVal varchar(256) NOT NULL DEFAULT '',
  PRIMARY KEY (EmpresaId, EmpresaParmNom)
);

-- A CAE: an authorised range of document numbers; CAEUtilizadoTerminal is '' while it is free.
CREATE TABLE IF NOT EXISTS CAE (
  EmpresaId            bigint NOT NULL,
  CAENA                bigint NOT NULL,
  FEIDDocTipoCFE       smallint NOT NULL,
  DGISucCod            smallint NOT NULL,
  FEIDDocSerie         varchar(2) NOT NULL DEFAULT '',
  CAEDNro              integer NOT NULL,
  CAEHNro              integer NOT NULL,
  CAEFA                date NOT NULL,
  CAEFVD               date NOT NULL,
  CAEUtilizadoTerminal varchar(40) NOT NULL DEFAULT '',
  PRIMARY KEY (EmpresaId, CAENA)
);
