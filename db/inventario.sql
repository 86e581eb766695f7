-- Esquema de la base INVENTARIO en PostgreSQL, con unos datos de prueba.
CREATE EXTENSION IF NOT EXISTS pgcrypto;

CREATE TABLE unidad_inventariada (id_unidad_inventariada serial PRIMARY KEY, numero_uc varchar(20) NOT NULL,
    fondo_doc int NOT NULL, seccion int NOT NULL, serie int NOT NULL, subserie int NOT NULL);
CREATE TABLE tipo_movimiento (id_tipo_movimiento int PRIMARY KEY, descripcion varchar(50) NOT NULL);
CREATE TABLE movimiento_cabecera (id_movimiento serial PRIMARY KEY,
    id_tipo_movimiento int NOT NULL REFERENCES tipo_movimiento, fecha timestamp NOT NULL);
CREATE TABLE movimiento_detalle (id_movimiento_detalle serial PRIMARY KEY, id_movimiento int NOT NULL REFERENCES movimiento_cabecera,
    id_unidad_inventariada int NOT NULL REFERENCES unidad_inventariada, numero_precinto varchar(20));
CREATE TABLE usuario (id_usuario serial PRIMARY KEY, usuario varchar(30) NOT NULL UNIQUE, clave varchar(60) NOT NULL);
CREATE TABLE usuario_pagina (id_usuario int NOT NULL REFERENCES usuario, pagina varchar(100) NOT NULL);

CREATE VIEW v_movimiento AS
SELECT d.id_movimiento_detalle, c.id_movimiento, c.id_tipo_movimiento, t.descripcion AS tipo_movimiento, c.fecha,
    u.numero_uc, d.numero_precinto
FROM movimiento_detalle d
JOIN movimiento_cabecera c ON c.id_movimiento = d.id_movimiento
JOIN tipo_movimiento t ON t.id_tipo_movimiento = c.id_tipo_movimiento
JOIN unidad_inventariada u ON u.id_unidad_inventariada = d.id_unidad_inventariada;

INSERT INTO unidad_inventariada (numero_uc, fondo_doc, seccion, serie, subserie) VALUES
    ('UC0001', 1, 1, 1, 1), ('UC0002', 1, 2, 1, 1), ('UC0003', 2, 1, 1, 2);
INSERT INTO tipo_movimiento VALUES (1, 'Entrada'), (2, 'Salida');
INSERT INTO movimiento_cabecera (id_tipo_movimiento, fecha) VALUES
    (1, '2024-03-01 09:00'), (2, '2024-03-15 18:30'), (1, '2024-04-02 10:00'), (2, '2024-05-20 12:00');
INSERT INTO movimiento_detalle (id_movimiento, id_unidad_inventariada, numero_precinto) VALUES
    (1, 1, 'P-1001'), (1, 2, 'P-1002'), (1, 3, NULL), (2, 1, 'P-1003'), (3, 1, 'P-1004'), (3, 2, 'P-1005'),
    (4, 2, 'P-1006'), (4, 3, 'P-1007');
INSERT INTO usuario (usuario, clave) VALUES ('admin', crypt('admin', gen_salt('bf'))), ('consulta', crypt('consulta', gen_salt('bf')));
INSERT INTO usuario_pagina VALUES (1, 'ConsultarMovimientoPrecinto.aspx');
