<%@ WebService Language="C#" Class="CustomerProfileService.CustomerProfile" %>
