CREATE DATABASE IF NOT EXISTS local_silicadb_desk;
