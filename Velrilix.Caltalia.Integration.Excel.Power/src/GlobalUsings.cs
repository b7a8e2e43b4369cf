global using ApplicationId = Velrilix.Caltalia.Integration.Excel.Shared.ApplicationId;
