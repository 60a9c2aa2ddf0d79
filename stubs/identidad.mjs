// Sign-in service for running the client on this machine, not the production one.
import Provider from 'oidc-provider';

new Provider('http://localhost:5001', {
  clients: [{
    client_id: 'genera-empresas',
    token_endpoint_auth_method: 'none',
    redirect_uris: ['http://localhost:5000/authentication/login-callback'],
    post_logout_redirect_uris: ['http://localhost:5000/authentication/logout-callback'],
  }],
  clientBasedCORS: () => true,
  claims: { openid: ['sub'], profile: ['name'] },
  findAccount: (ctx, sub) => ({ accountId: sub, claims: () => ({ sub, name: sub }) }),
}).listen(5001);
